using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Pelnelix.Lib.SoftwareUpdate.EArgs;
using Pelnelix.Lib.SoftwareUpdate.NetworkService5;

namespace Pelnelix.Lib.SoftwareUpdate
{
    /// <summary>
    /// Asks the update service which updates of a product exist and hands out the objects that download them.
    /// </summary>
    public class UpdatableSoftwareUtility
    {
        private readonly string _UserName;
        private readonly string _Password;
        private readonly Binding _Binding;
        private readonly EndpointAddress _EndPoint;

        /// <summary>
        /// With no user name the service is asked anonymously (a null token).
        /// </summary>
        public UpdatableSoftwareUtility(string userName, string password, Binding binding, EndpointAddress endPoint)
        {
            _UserName = userName;
            _Password = password;
            _Binding = binding;
            _EndPoint = endPoint;
            DownloadFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pelnelix", "SoftwareUpdate");
        }

        public event EventHandler<UpdateInfoArgs> CheckForUpdatesComplete;

        public event EventHandler<UpdateInfoErrorArgs> CheckForUpdatesError;

        /// <summary>
        /// The folder downloads are saved in, one subfolder per update code and version.
        /// </summary>
        public string DownloadFolder { get; set; }

        /// <summary>
        /// Asks the service on a worker thread; the answer comes through CheckForUpdatesComplete or CheckForUpdatesError.
        /// </summary>
        public void StartCheckForUpdatesAsync(Guid updateCode, string fromVersion, UpdateType updateType)
        {
            Thread worker = new Thread(() => CheckForUpdates(updateCode, fromVersion, updateType)) { IsBackground = true };
            worker.Start();
        }

        public DownloadUpdateInfo GetDownloadObject(NMProductUpdateInfo updateInfo)
        {
            return new DownloadUpdateInfo(this, updateInfo);
        }

        /// <summary>
        /// Signs in when a user name was given and runs the call with the token, closing the client afterwards.
        /// </summary>
        internal T Call<T>(Func<NetworkService5Client, string, T> operation)
        {
            NetworkService5Client client = new NetworkService5Client(_Binding, _EndPoint);
            try
            {
                string token = null;
                if (_UserName != null)
                    token = client.IsValidUser(_UserName, _Password)?.Token;
                T result = operation(client, token);
                client.Close();
                return result;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        private void CheckForUpdates(Guid updateCode, string fromVersion, UpdateType updateType)
        {
            List<NMProductUpdateInfo> updates;
            try
            {
                updates = Call((client, token) => client.GetSoftwareUpdateInfo(token, updateCode, fromVersion, (enUpdateType)updateType));
            }
            catch (Exception ex)
            {
                CheckForUpdatesError?.Invoke(this, new UpdateInfoErrorArgs { Ex = ex });
                return;
            }
            CheckForUpdatesComplete?.Invoke(this, new UpdateInfoArgs { UpdateInfo = updates ?? new List<NMProductUpdateInfo>() });
        }
    }
}
