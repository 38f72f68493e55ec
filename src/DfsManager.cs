/*
 * Converts local drive paths and DFS names into network server names by calling Windows networking
 * APIs. ResolveFileSystemNetworkMount rewrites a drive-letter path into UNC form.
 * GetNetworkDeviceUserName reports the user name behind a connected device.
 * ResolveVirtualFilerPath asks the DFS client for the first storage server behind a path, and if
 * that call fails it parses the server name out of the UNC string. The class keeps no state, and
 * the methods do not depend on each other.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Client {
    class DfsManager {
        #region PInvoke

        private const int ERROR_SUCCESS = 0;
        private const int MAX_PATH = 260;


        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DFS_INFO_3 {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string EntryPath;
            [MarshalAs(UnmanagedType.LPWStr)] public string Comment;
            public int State;
            public int NumberOfStorages;
            public IntPtr Storage;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DFS_STORAGE_INFO {
            public int State;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ServerName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ShareName;
        }

        [DllImport("mpr.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int WNetGetConnection(
            [MarshalAs(UnmanagedType.LPTStr)] string localName,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
            ref int length);

        [DllImport("mpr.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int WNetGetUser(
            [MarshalAs(UnmanagedType.LPWStr)] string deviceName,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder userName,
            ref int length);        

        [DllImport("Netapi32.dll")]
        private static extern int NetDfsGetClientInfo(
            [MarshalAs(UnmanagedType.LPWStr)] string entryPath,
            [MarshalAs(UnmanagedType.LPWStr)] string serverName,
            [MarshalAs(UnmanagedType.LPWStr)] string shareName,
            int level,
            out IntPtr buffer);

        [DllImport("netapi32.dll", SetLastError = true)]
        private static extern int NetApiBufferFree(IntPtr buffer);

        private static T GetStruct<T>(IntPtr buffer, int offset = 0) where T: struct {
            T element = new T();
            // The offset counts whole elements, not bytes: a 12-byte struct at offset 2 is read
            // from 24 bytes past the buffer.
            element = (T)Marshal.PtrToStructure(buffer + offset * Marshal.SizeOf(element), typeof(T));
            return element;
        }

        #endregion
        

        public static string ResolveFileSystemNetworkMount(string path) {
            // The first two characters are either a drive such as "Z:" or the leading "\\" of a
            // UNC path.
            string drive = path.Substring(0, 2);

            // A UNC path is already in network form, so it is returned unchanged.
            if (drive == @"\\")
                return path;

            StringBuilder sb = new StringBuilder(256);
            int length = sb.Capacity;

            // If the drive is not a mapped network connection, or the name does not fit in 256
            // characters, the method returns null.
            if (WNetGetConnection(drive, sb, ref length) != ERROR_SUCCESS)
                
                return null;
            
            // For example, "Z:\dir\f.txt" with Z: mapped to \\srv\share becomes
            // \\srv\share\dir\f.txt.
            return sb.ToString() + path.Substring(2);
        }

        public static string GetNetworkDeviceUserName(string deviceName) {
            if (string.IsNullOrEmpty(deviceName))
                return null;
            StringBuilder sb = new StringBuilder(MAX_PATH);
            int length = sb.Capacity;
            if (WNetGetUser(deviceName, sb, ref length) != ERROR_SUCCESS)
                return null;
            return sb.ToString();
        }

        public static string ResolveVirtualFilerPath(string server) {
            string virtualFiler = null;
            IntPtr buffer;
            // Level 3 fills a DFS_INFO_3 structure whose Storage field points to an array of
            // DFS_STORAGE_INFO entries.
            if (NetDfsGetClientInfo(server, null, null, 3, out buffer) == ERROR_SUCCESS) {
                var data = GetStruct<DFS_INFO_3>(buffer);
                if (data.NumberOfStorages > 0) {
                    // Only the first storage target is read, even when the path has several.
                    var s = GetStruct<DFS_STORAGE_INFO>(data.Storage);
                    virtualFiler = s.ServerName;
                }
            }
            else {
                // For "\\filer1\share", the next backslash after index 2 is at index 8, so
                // Substring(2, 6) gives "filer1".
                virtualFiler = server.Substring(2, server.IndexOf('\\', 2) - 2);
            }
            NetApiBufferFree(buffer);
            return virtualFiler;
        }
    }
}
