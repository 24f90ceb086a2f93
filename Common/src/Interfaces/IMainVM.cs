using RmrProtocol_V10;
using Common.Enumerations;

namespace Common.Interfaces
{
	public interface IMainVM
	{
		CommonAppInfo CmmAppInfo { get; }

		ISelect SelectAgent { get; }
        int MajorVersion { get; }
        int MinorVersion { get; }

        void MainVM_Connect(IDiscoveryDeviceInfo deviceInfo);
		void MainVM_NewDocument(EActiveProduct products);
		void MainVM_OpenDocument(EActiveProduct products);
		void MainVM_OpenMru(string filename);
		void MainVM_LoadApp(EActiveProduct app);
		bool SaveDeviceProject();
        /// <summary>
        /// Told before the user's reboot, defaults, shutdown or firmware update takes the unit down,
        /// so the disconnect that follows is expected.
        /// </summary>
        void NotifyUserInitiatedDisconnect();
        /// <summary>
        /// A subroom is addressed by its room ID together with its own ID.
        /// </summary>
        void RenameSubroom(uint roomID, uint subroomID);
    }
}
