/*
 * Persists one settings object per type as JSON, choosing the store by whether the process has
 * package identity. Packaged runs keep the JSON under one key in a local-settings container of the
 * package family, and unpackaged runs keep it in a .json file. Both use the name from ReturnName,
 * so each type's Load reads what its Save wrote. Load falls back to a new T on missing data or any
 * caught exception, while Save has no catch and lets exceptions reach the caller.
 */
namespace Astral.Core.Storage.Loaders
{
    #region Using Directives
    using System;
    using System.IO;
    using System.Linq;

    using Astral.Data.Log;

    using CommunityToolkit.Mvvm.Messaging;

    using Newtonsoft.Json;

    using Windows.ApplicationModel;
    using Windows.Management.Core;
    using Windows.Storage;
    #endregion

    /// <summary>
    /// T needs a parameterless constructor so Load can return a default instance, and each closed T
    /// resolves to its own container and file name.
    /// </summary>
    internal abstract class StoreLoader<T> where T : new()
    {
        #region Properties

        /// <summary>
        ///     Gets the Settings Container Name
        /// </summary>
        private static string SettingsContainerName => ReturnName();

        /// <summary>
        ///     Gets the Settings Key Name
        /// </summary>
        private static string SettingsKeyName => "Store";

        #endregion

        /// <summary>
        /// Names storage after the first generic argument when T is generic, else after T itself:
        /// List&lt;GoogleAccountInfoModel&gt; gives "GoogleAccountInfoModel", and PrefDataModel
        /// gives "PrefDataModel".
        /// </summary>
        internal static string ReturnName()
        {
            var generic = typeof(T);
            if (generic.IsGenericType)
            {
                return generic.GenericTypeArguments.FirstOrDefault().Name;
            }

            return generic.Name;
        }

        /// <summary>
        ///     Without package identity (an unpackaged run) the same JSON is kept in a file of the app's local
        ///     data folder.
        /// </summary>
        private static string UnpackagedFile => Path.Combine(LocalDataFolder.Path, SettingsContainerName + ".json");

        private static bool IsPackaged
        {
            get
            {
                // Any exception while checking counts as unpackaged, so callers fall back to the
                // file store.
                try
                {
                    // Package identity exists on Windows only; elsewhere the WinRT call can't even be made.
                    return OperatingSystem.IsWindows() && Package.Current != null;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        ///     Load our settings
        /// </summary>
        internal static T Load()
        {
            // Created before the try so every failure path still returns a usable default.
            var newPreferences = new T();

            try
            {
                if (!IsPackaged)
                {
                    // A missing file and JSON that deserializes to null both yield the default.
                    return File.Exists(UnpackagedFile)
                        ? JsonConvert.DeserializeObject<T>(File.ReadAllText(UnpackagedFile)) ?? newPreferences
                        : newPreferences;
                }

                var store = Package.Current;
                var getStoreId = store.Id;
                var getStoreFamilyName = getStoreId.FamilyName;
                var localSettingsForPackage =
                    ApplicationDataManager.CreateForPackageFamily(getStoreFamilyName).LocalSettings;


                // The Always disposition opens an existing container or creates it, so a first run
                // needs no separate setup.
                localSettingsForPackage.CreateContainer(SettingsContainerName,
                    ApplicationDataCreateDisposition.Always);

                if (localSettingsForPackage.Containers.ContainsKey(SettingsContainerName))
                {
                    // The pattern match skips an absent key or a non-string value and leaves the
                    // default in place.
                    if (localSettingsForPackage.Containers[SettingsContainerName].Values[SettingsKeyName] is string prefsJson)
                    {

                        var readPrefs = JsonConvert.DeserializeObject<T>(prefsJson);

                        newPreferences = readPrefs ?? newPreferences;
                    }
                }
                else
                {
                    Logger.Log(Sentry.SentryLevel.Error, "Error creating or getting settings container");
                }

            }
            catch (Exception exception)
            {
                Logger.CaptureException(exception);
            }

            return newPreferences;
        }

        /// <summary>
        ///     Save our settings
        /// </summary>
        internal static bool Save(T prefs)
        {
            var done = false;

            if (!IsPackaged)
            {
                // Creating the folder first keeps WriteAllText from failing on a first run, and an
                // existing folder is left as it is.
                Directory.CreateDirectory(LocalDataFolder.Path);
                File.WriteAllText(UnpackagedFile, JsonConvert.SerializeObject(prefs));
                return true;
            }

            var store = Package.Current;
            var getStoreId = store.Id;
            var getStoreFamilyName = getStoreId.FamilyName;
            var localSettingsForPackage = ApplicationDataManager.CreateForPackageFamily(getStoreFamilyName).LocalSettings;

            localSettingsForPackage.CreateContainer(SettingsContainerName, ApplicationDataCreateDisposition.Always);

            if (localSettingsForPackage.Containers.ContainsKey(SettingsContainerName))
            {
                // The whole object is stored as one JSON string under the single key, replacing
                // the previous value.
                localSettingsForPackage.Containers[SettingsContainerName].Values[SettingsKeyName] =
                    JsonConvert.SerializeObject(prefs);

                done = true;
            }

            // False only when the container is still missing after the create call.
            return done;
        }
    }
}
