/*
 * Keeps one in-memory copy of the user preferences and persists it through
 * StoreLoader<PrefDataModel>. GetPrefs loads the model on first use and caches it in a field.
 * Every setter goes through GetPrefs, changes one property on that cached object, then saves the
 * whole model and returns the bool from Save. SetPrefs swaps in a model supplied by the caller
 * instead. Because the cache is changed before Save runs, the in-memory value holds the new
 * setting even when Save returns false.
 */
using Astral.Core.Storage.Loaders;
using Astral.Data.Enums;
using Astral.Data.Models;
using System;

namespace Astral.Core.Hubs.Storage
{
    public class StorageHub
    {
        /// <summary>
        /// Null until the first GetPrefs or SetPrefs call; it is shared by all setters.
        /// </summary>
        private PrefDataModel? prefsModel;
        public PrefDataModel GetPrefs()
        {
            // If Load returns null, the field stays null, so the next call tries Load again; the !
            // below only silences the nullable warning and checks nothing.
            if (prefsModel is null)
            {
                prefsModel = StoreLoader<PrefDataModel>.Load();
            }
            return prefsModel!;
        }

        public bool SetDefaultCreateCal(PrefDefaultCal cal)
        {
            // This local shadows the field but refers to the same cached object, so the assignment
            // below also changes what later GetPrefs calls return.
            var prefsModel = GetPrefs();
            prefsModel.DefaultCreateCalendar = cal;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetDisplayName(string newDisplayName)
        {
            var prefsModel = GetPrefs();
            prefsModel.DisplayName = newDisplayName;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetLoggingEnabled(bool loggingEnabled)
        {
            var prefsModel = GetPrefs();
            prefsModel.LoggingEnabled = loggingEnabled;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetFadePastEvents(bool fadePastEvents)
        {
            var prefsModel = GetPrefs();
            prefsModel.FadePastEvents = fadePastEvents;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetUse24HrDisplay(bool use24HrDisplay)
        {
            var prefsModel = GetPrefs();
            prefsModel.Use24HrDisplay = use24HrDisplay;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        /// <summary>
        /// The opacity is stored and saved as given, with no range check here.
        /// </summary>
        public bool SetAcrylicOpacity(float opacity)
        {
            var prefsModel = GetPrefs();
            prefsModel.AcrylicOpacity = opacity;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetMinToSysTray(bool minToSysTray)
        {
            var prefsModel = GetPrefs();
            prefsModel.MinToSysTray = minToSysTray;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetPrefs(PrefDataModel prefs)
        {
            // The caller's instance becomes the cache, so later setters mutate that same object.
            prefsModel = prefs;
            return StoreLoader<PrefDataModel>.Save(prefs);
        }

        public bool SetStartOfWeek(DayOfWeek startOfWeek)
        {
            var prefsModel = GetPrefs();
            prefsModel.StartOfWeek = startOfWeek;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetAppStyle(BackgroundTypeEnum newStyle)
        {
            var prefsModel = GetPrefs();
            prefsModel.AppStyle = newStyle;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetColorTheme(string customColor)
        {
            var prefsModel = GetPrefs();
            prefsModel.CustomColor = customColor;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetOpenEventAction(OpenEventActionEnum openEventAction)
        {
            var prefsModel = GetPrefs();
            prefsModel.OpenEventAction = openEventAction;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        public bool SetStartupView(StartupViewEnum startupView)
        {
            var prefsModel = GetPrefs();
            prefsModel.StartupView = startupView;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }

        /// <summary>
        /// As with the other setters, a failed save leaves the new value in the cache unless
        /// SetPrefs later replaces the model.
        /// </summary>
        public bool SetWeeklyStartupView(WeeklyViewEnum weeklyStartupView)
        {
            var prefsModel = GetPrefs();
            prefsModel.WeeklyStartupView = weeklyStartupView;
            return StoreLoader<PrefDataModel>.Save(prefsModel);
        }
    }
}
