/*
 * Contract for one application on a controller. It reads the name, info, operation state and
 * state, and returns symbols and task info as untyped objects. It reads or writes a memory area by
 * offset and length, and saves or restores retain data to and from a path. It starts, stops or
 * resets the application. Start, stop and reset each come in two forms, one without and one with
 * an int timeout.
 */
using System;
using ZALROVO.Enums;
using ZALROVO.Structures;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591
namespace ZALROVO.Interfaces.Logic
{
    /// <summary>
    /// Interface represents the application object.
    /// </summary>
    /// <para>Date: xx-10-13</para>
    [SuppressMessage("Microsoft.Interoperability", "CA1402:AvoidOverloadsInComVisibleInterfaces", Scope = "type", Justification = "This is kept as it is, as compatibility issue for existing users. This needs to updated for in version ZALROVO-SDK-03")]
    public interface IApplication
    {
        string NameOfApplication {get;}
        ApplicationInfo GetInfoOfApplication();
        ApplicationOpState GetOperationStateOfApplication();
        ApplicationState GetStateOfApplication();
        object GetSymbolsOfApplication();
        object GetTaskInfoOfApplication();
        object ReadMemoryAreaAsByteArray(ApplicationMemoryArea area, int offset, int length);
        void ResetApplication(ApplicationResetMode mode);
        void ResetApplication(ApplicationResetMode mode, int timeout);
        void RestoreRetainOfApplication(string path);
        void SaveRetainOfApplication(string path);
        void StartApplication();
        void StartApplication(int timeout);
        void StopApplication();
        void StopApplication(int timeout);
        void WriteMemoryAreaAsByteArray(ApplicationMemoryArea area, int offset, int length, Array data);
    }
}
