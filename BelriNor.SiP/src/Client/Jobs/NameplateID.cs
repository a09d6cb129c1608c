/*
 * Byte codes for nameplate entries. Codes 0x01 to 0x0e are contiguous and 0x14 to 0x17 follow
 * after a gap, so 0x0f to 0x13 have no name.
 */
namespace BelriNor.SiP.Client.Jobs
{
    public enum NameplateID : byte
    {
        component_name = 0x01,
        vendor_name = 0x02,
        vendor_code = 0x03,
        device_name = 0x04,
        vendor_device_id = 0x05,
        connected_to_sub_device = 0x06,
        function_revision = 0x07,
        hardware_revision = 0x08,
        software_revision = 0x09,
        firmware_loader_revision = 0x0a,
        order_number = 0x0b,
        serial_number = 0x0c,
        manufacturing_date = 0x0d,
        qs_date = 0x0e,
        operational_hours = 0x14,
        service_date = 0x15,
        calibration_date = 0x16,
        calibration_due_date = 0x17
    }
}
