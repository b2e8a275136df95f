/*
 * Registers the Android implementations of the app's service interfaces with the Prism container
 * during platform setup, so shared code resolves them by interface.
 */
using MisaVio.Droid.Services;
using MisaVio.Services;
using Prism;
using Prism.Ioc;
using Xamarin.Forms;

namespace MisaVio.Droid
{
    public class AndroidInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IFileService, FileService>();
            containerRegistry.RegisterSingleton<IFileIOService, FileIOService>();
            containerRegistry.RegisterSingleton<ILocalDBService, SQLiteDatabaseService>();
            containerRegistry.RegisterSingleton<IMessageService, MessageService>();
            containerRegistry.RegisterSingleton<IApplicationInfoService, ApplicationInfoService>();
            // Register rather than RegisterSingleton, so each resolution creates a new
            // BluetoothService.
            containerRegistry.Register<IBluetoothService, BluetoothService>();
        }
    }
}
