/*
 * Reads and writes the scope trigger settings of one axis as drive parameters: type, edge,
 * pre-trigger share, signal, value and mask. Getters decode raw parameter values into enums or
 * percentages, while the setters for type, edge and pre-trigger hand the value to a task object
 * that performs the write.
 */
using System;
using ZALROVO.Exceptions;
using ZALROVO.Interfaces.Axis;
using ZALROVO.Interfaces.Motion.Axis;
using ZALROVO.Interfaces.Oscilloscope;
using ZALROVO.Parameter.ParameterReadWrite;
using ZALROVO.ZALROVOConnection.Parameter.ParameterReadWrite;
using ZALROVO.QueueImplementation.Tasks;
using ZALROVO.QueueImplementation.Tasks.Oscilloscope;
using BelriNor.SiP;

namespace ZALROVO.ZALROVOConnection.Oscilloscope
{
  internal class Trigger : ITrigger
  {
    private IAxisDetails _axisDetails;
    private IConnectionContainer _connectionContainer;

    internal Trigger(IConnectionContainer connectionContainer, IAxisDetails axisDetails)
    {
      _axisDetails = axisDetails;
      _connectionContainer = connectionContainer;
    }

    #region ITrigger Members

    public TriggerType Type
    {
      get
      {
        TriggerType type;
        object o = ParameterHelper.ReadData(_connectionContainer, "P-0-0027", false, _axisDetails);
        // The runtime type of the trigger value decides the type: a double means a signal trigger;
        // a uint is checked further against the trigger signal.
        if (o.GetType() == typeof(double))
        {
          type = TriggerType.SignalTrigger;
        }
        else if (o.GetType() == typeof(uint))
        {
          uint triggerStatus = (uint) o;
          uint triggerSignal = (uint)ParameterHelper.ReadData(_connectionContainer, "P-0-0026", false, _axisDetails);
          // With this signal, a trigger value of 0 means automatic and any other value manual;
          // other signals fall back to a signal trigger.
          if (triggerSignal == 0x00008088) // AT1 1
          {
            if (triggerStatus == 0)
            {
              type = TriggerType.AutomaticTrigger;
            }
            else
            {
              type = TriggerType.ManualTrigger;
            }
          }
          else
          {
            type = TriggerType.SignalTrigger; // Default type is. ZALROVO signal trigger to P-0-0026
          }
        }
        else
        {
          type = TriggerType.SignalTrigger; // Default type is. ZALROVO signal trigger to P-0-0026
        }
        return type;
      }
      set
      {
        TaskForTriggerType taskTriggerType = new TaskForTriggerType(_connectionContainer, _axisDetails, value);
        taskTriggerType.Execute();
      }
    }

    public TriggerEdgeType EdgeType
    {
      get
      {
        TriggerEdgeType eType;
        // The unboxing cast requires the read value to be a boxed ushort; codes 1 to 4 map to
        // edges and any other code throws ZALROVOException without an error code.
        switch ((ushort)ParameterHelper.ReadData(_connectionContainer, "P-0-0030", false, _axisDetails))
        {
          case 1:
          {
            eType = TriggerEdgeType.RisingEdge;
            break;
          }
          case 2:
          {
            eType = TriggerEdgeType.FallingEdge;
            break;
          }
          case 3:
          {
            eType = TriggerEdgeType.BothEdges;
            break;
          }
          case 4:
          {
            eType = TriggerEdgeType.EqualTo;
            break;
          }
          default:
          {
            throw new ZALROVOException();
          }
        }
        return eType;
      }

      set
      {
        TaskForEdgeType eType = new TaskForEdgeType(_connectionContainer, _axisDetails, value);
        eType.Execute();
      }
    }

    public int PreTrigger
    {
      get
      {
        ushort preTrigger = (ushort)ParameterHelper.ReadData(_connectionContainer, "P-0-0033", false, _axisDetails);
        ushort triggerMemmory = (ushort)ParameterHelper.ReadData(_connectionContainer, "P-0-0032", true, _axisDetails); //List length
        // Returns 100 when either count is zero or the pre-trigger count exceeds the list length,
        // which also keeps the division below from dividing by zero.
        if ((preTrigger > triggerMemmory) || (preTrigger == 0) || (triggerMemmory == 0))
        {
          return 100;
        }
        // The result is 100 minus the rounded percentage of the pre-trigger count in the list
        // length, e.g. 250 of 1000 gives 25 and returns 75; Math.Round rounds halves to even, so
        // 125 of 1000 gives 12.5, then 12, and returns 88.
        double value = (preTrigger * 100.0 / (triggerMemmory * 1.0));
        value = Math.Round(value);
        return (int) (100 - value);
      }
      set
      {
        TaskForPreTrigger task = new TaskForPreTrigger(_connectionContainer, _axisDetails, value);
        task.Execute();
      }
    }

    public string Signal
    {
      get
      {
        // Stored as a 32-bit identifier and converted to text on read and back on write, the same
        // scheme the channels use.
        uint idn = (uint)ParameterHelper.ReadData(_connectionContainer, "P-0-0026", false, _axisDetails);
        return Idn.Decode32(idn);
      }
      set
      {
        uint idn = Idn.EncodeDWord(value);
        ParameterHelper.WriteData(_connectionContainer, idn, "P-0-0026", false, _axisDetails);
      }
    }

    public object Value
    {
      get
      {
        // Returned as read, so its runtime type depends on the parameter's data type on the drive.
        object value = ParameterHelper.ReadData(_connectionContainer, "P-0-0027", false, _axisDetails);
        return value;
      }
      set
      {
        ParameterHelper.WriteData(_connectionContainer, value, "P-0-0027", false, _axisDetails);
      }
    }

    public string ValueAsString
    {
      get
      {
        string strValue = ParameterHelper.ReadDataAsString(_connectionContainer, "P-0-0027", false, _axisDetails);
        return strValue;
      }
      set
      {
        ParameterHelper.WriteDataAsString(_connectionContainer, "P-0-0027", value, false, _axisDetails);
      }
    }

    public uint Mask
    {
      get
      {
        // Mask is not valid case when the signal trigger type is Analog
        object obj = ParameterHelper.ReadData(_connectionContainer, "P-0-0025", false, _axisDetails);
        // Unboxing to uint throws InvalidCastException when the parameter holds another type.
        uint mask = (uint) obj;
        return mask;
      }
      set
      {
        ParameterHelper.WriteData(_connectionContainer, value, "P-0-0025", false, _axisDetails);
      }
    }

    /// <summary>
    /// Each typed getter reads Value again and unboxes it; unboxing needs the exact boxed type, so
    /// for example GetValueInt throws InvalidCastException when the drive returns a uint.
    /// </summary>
    public short GetValueShort()
    {
      object data = Value;
      return (short) data;
    }

    public ushort GetValueUShort()
    {
      object data = Value;
      return (ushort) data;
    }

    public int GetValueInt()
    {
      object data = Value;
      return (int) data;
    }

    public uint GetValueUInt()
    {
      object data = Value;
      return (uint) data;
    }

    public float GetValueFloat()
    {
      object data = Value;
      return (float) data;
    }

    public double GetValueDouble()
    {
      object data = Value;
      return (double) data;
    }

    /// <summary>
    /// Same write as the Value setter.
    /// </summary>
    public void SetValue(object data)
    {
      Value = data;
    }

    #endregion
  }
}
