/*
 * Init receives a network interface, two node lists and a callback that takes sequences of IP
 * address arrays. ResolvedResults exposes the resulting node list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using BelriNor.SiP.Client.Jobs;


namespace BelriNor.SiP
{
    public interface IIpConflictResolver
    {
        void Init(NetworkInterface nic, List<SiPNode> mustChangeDeviceIps, List<SiPNode> shouldAddAdapterIps, Action<IEnumerable<IPAddress[]>> onExtendIpSettingsClick);

        List<SiPNode> ResolvedResults { get; }

        bool RestoreExtendedIpSettings { get; set; }
    }
}
