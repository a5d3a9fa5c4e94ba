/*
 * Enumerates network resources through the Windows WNet functions in Mpr.dll and gathers their
 * remote names into a list. The four-argument constructor runs the whole enumeration at once,
 * recursing into containers. The results can then be read with foreach or counted. NetworkDomains
 * builds a second instance that walks global-network disk resources with the server display type.
 * It copies each gathered name into a string list that is cached for later reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class NetworkServices
    {
        /// <summary>
        /// Null until NetworkDomains is first read.
        /// </summary>
        List<string> _networkDomains;

        #region DllImports
        /// <summary>
        /// The ANSI entry points are used, which matches the default ANSI string marshalling of the
        /// NETRESOURCE class below.
        /// </summary>
        [DllImport("Mpr.dll", EntryPoint = "WNetOpenEnumA")]
        private static extern ErrorCodes WNetOpenEnum(ResourceScope dwScope, ResourceType dwType, ResourceUsage dwUsage, NETRESOURCE p, out IntPtr lphEnum);
        [DllImport("Mpr.dll", EntryPoint = "WNetCloseEnum")]
        private static extern ErrorCodes WNetCloseEnum(IntPtr hEnum);

        [DllImport("Mpr.dll", EntryPoint = "WNetEnumResourceA")]
        private static extern ErrorCodes WNetEnumResource(IntPtr hEnum, ref UInt32 lpcCount, IntPtr buffer, ref UInt32 lpBufferSize);
        #endregion

        #region Private variables
        /// <summary>
        /// Byte size of the buffer that WNetEnumResource writes entries into; each recursive call
        /// allocates its own buffer of this size.
        /// </summary>
        private uint _bufferSize = 16384;
        /// <summary>
        /// Collects names from every level of the recursion, in the order they are found.
        /// </summary>
        private ArrayList _serverData = new ArrayList();
        #endregion

        #region Public Properies
        public int Count
        {
            get { return _serverData.Count; }
        }
        public List<string> NetworkDomains
        {
            get
            {
                if (_networkDomains == null)
                {
                    _networkDomains = new List<string>();
                    // Once built, the list is kept even if the enumeration found nothing, so later
                    // reads do not enumerate again.
                    GetNetworkDomains();
                }
                return _networkDomains;
            }
        }
        #endregion

        #region Constructors...
        public NetworkServices() { }
        public NetworkServices(ResourceScope scope, ResourceType type, ResourceUsage usage, ResourceDisplayType displayType)
            : this()
        {
            // The enumeration starts from a NETRESOURCE whose fields are all zero or null.
            NETRESOURCE pRsrc = new NETRESOURCE();
            EnumerateServers(pRsrc, scope, type, usage, displayType);
        }
        #endregion

        #region Server & Domain enumeration
        private void EnumerateServers(NETRESOURCE pRsrc, ResourceScope scope, ResourceType type, ResourceUsage usage, ResourceDisplayType displayType)
        {
            uint bufferSize = _bufferSize;

            IntPtr buffer = Marshal.AllocHGlobal((int)bufferSize);
            IntPtr hEnum = IntPtr.Zero;

            ErrorCodes err;
            // Asks for one entry per call, so each pass of the loop reads a single NETRESOURCE
            // from the start of the buffer.
            uint lpCount = 1;
            bool recordedAsContainer = false;

            // If the enumeration cannot be opened, nothing is added and only the buffer is freed.
            err = WNetOpenEnum(scope, type, usage, pRsrc, out hEnum);

            if (err == ErrorCodes.NO_ERROR)
            {
                do
                {
                    err = WNetEnumResource(hEnum, ref lpCount, buffer, ref bufferSize);
                    if (err == ErrorCodes.NO_ERROR)
                    {
                        // The same NETRESOURCE object is reused for every entry and handed to
                        // recursive calls, which overwrite its fields with their own entries.
                        Marshal.PtrToStructure(buffer, pRsrc);

                        // A container that matches the requested display type is recorded and
                        // descended into. recordedAsContainer then stops the fallback checks below from adding
                        // it a second time.
                        if (pRsrc.dwDisplayType == displayType && pRsrc.dwType == ResourceType.RESOURCETYPE_ANY)
                        {
                            _serverData.Add(pRsrc.lpRemoteName);
                            EnumerateServers(pRsrc, scope, type, usage, displayType);
                            recordedAsContainer = true;
                        }

                        if (!recordedAsContainer)
                        {
                            // The "-share" suffix marks shares in the collected list.
                            if (pRsrc.dwDisplayType == ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE)
                            {
                                _serverData.Add(pRsrc.lpRemoteName + "-share");
                            }
                            // A network entry whose remote name equals its provider name is not
                            // added here; the check at the end of this block descends into it
                            // instead.
                            if (pRsrc.dwDisplayType == ResourceDisplayType.RESOURCEDISPLAYTYPE_NETWORK && pRsrc.lpRemoteName != pRsrc.lpProvider)
                            {
                                _serverData.Add(pRsrc.lpRemoteName);
                            }
                            if (pRsrc.dwDisplayType == ResourceDisplayType.RESOURCEDISPLAYTYPE_DOMAIN)
                            {
                                _serverData.Add(pRsrc.lpRemoteName);
                            }
                        }
                        else
                        {
                            recordedAsContainer = false;
                        }
                        // An entry whose remote name equals its provider name is enumerated as a
                        // container.
                        if (pRsrc.lpRemoteName == pRsrc.lpProvider)
                        {
                            EnumerateServers(pRsrc, scope, type, usage, displayType);
                        }

                    }
                    else if (err != ErrorCodes.ERROR_NO_MORE_ITEMS)
                    {
                        break;
                    }

                } while (err != ErrorCodes.ERROR_NO_MORE_ITEMS);
                WNetCloseEnum(hEnum);
            }
            Marshal.FreeHGlobal(buffer);
        }
        private void GetNetworkDomains()
        {
            // The nested instance does the enumeration in its constructor; every name it gathered,
            // including share names with the "-share" suffix, is copied.
            NetworkServices serverEnumeration = new NetworkServices(ResourceScope.RESOURCE_GLOBALNET, ResourceType.RESOURCETYPE_DISK, ResourceUsage.RESOURCEUSAGE_ALL, ResourceDisplayType.RESOURCEDISPLAYTYPE_SERVER);
            foreach (string domain in serverEnumeration)
            {
                if (_networkDomains == null)
                {
                    _networkDomains = new List<string>();
                }
                _networkDomains.Add(domain.ToString());
            }
        }
        #endregion

        #region Enumerator
        /// <summary>
        /// A public GetEnumerator is enough for foreach to iterate an instance, which
        /// GetNetworkDomains relies on.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _serverData.GetEnumerator();
        }
        #endregion


        /// <summary>
        /// The sequential layout must follow the field order of the native NETRESOURCE structure.
        /// As a class, it is passed to WNetOpenEnum by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class NETRESOURCE
        {
            public ResourceScope dwScope = 0;
            public ResourceType dwType = 0;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage = 0;
            public string lpLocalName = null;
            public string lpRemoteName = null;
            public string lpComment = null;
            public string lpProvider = null;
        }
        /// <summary>
        /// Only the two codes the loop tests are named; any other returned value ends the loop.
        /// </summary>
        enum ErrorCodes
        {
            NO_ERROR = (0),
            ERROR_NO_MORE_ITEMS = (259)
        }

    }
}
