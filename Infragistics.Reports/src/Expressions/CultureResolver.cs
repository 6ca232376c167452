/*
 * Works out the CultureInfo, with its calendar, for each localizable item, falling back to the
 * root item's settings and then to the thread's culture. Setting CurrentItem only raises update
 * flags when the resolved language or calendar type changes. Reading Culture then rebuilds only
 * what is flagged and otherwise returns the cached culture, so callers set CurrentItem before
 * reading Culture for each item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Infragistics.Reports.Expressions
{
	internal class CultureResolver
	{

		/// <summary>
		/// Factories rather than instances, so each lookup yields a fresh Calendar. Default has no
		/// entry.
		/// </summary>
		private static readonly IDictionary<CalendarType, Func<Calendar>> Calendars =
			new Dictionary<CalendarType, Func<Calendar>> {
				{CalendarType.Gregorian, () => new GregorianCalendar(GregorianCalendarTypes.Localized)},
				{CalendarType.GregorianArabic, () => new GregorianCalendar(GregorianCalendarTypes.Arabic)},
				{CalendarType.GregorianMiddleEastFrench, () => new GregorianCalendar(GregorianCalendarTypes.MiddleEastFrench)},
				{CalendarType.GregorianTransliteratedEnglish, () => new GregorianCalendar(GregorianCalendarTypes.TransliteratedEnglish)},
				{CalendarType.GregorianTransliteratedFrench, () => new GregorianCalendar(GregorianCalendarTypes.TransliteratedFrench)},
				{CalendarType.GregorianUsEnglish, () => new GregorianCalendar(GregorianCalendarTypes.USEnglish)},
				{CalendarType.Hebrew, () => new HebrewCalendar()},
				{CalendarType.Hijri, () => new HijriCalendar()},
				{CalendarType.Japanese, () => new JapaneseCalendar()},
				{CalendarType.Korean, () => new KoreanCalendar()},
				{CalendarType.ThaiBuddist, () => new ThaiBuddhistCalendar()}
			};

		/// <summary>
		/// A null, blank or unknown name gives a writable copy of the thread's culture, so its
		/// calendar can be changed later.
		/// </summary>
		public static CultureInfo GetLanguage(string language)
		{
			if (!string.IsNullOrWhiteSpace(language))
				try
				{
					return new CultureInfo(language);
				}
				catch (ArgumentException) { }
				catch (PlatformNotSupportedException) { }
				// fallback to current culture if invalid name has been provided

			return (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
		}

		internal static System.Collections.Generic.IEnumerable<CultureInfo> AvailableCultures
		{
			get { return CultureInfo.GetCultures(CultureTypes.AllCultures); }
		}



        #region Instance members

        private readonly CalendarType _defaultCalendarType;
        private readonly Calendar _defaultCalendar;
		private readonly CultureInfo _defaultCultureInfo;

		private readonly ILocalizableItem _rootItem;

		/// <summary>
		/// A language change also sets the calendar flag, because a newly built culture brings its
		/// own calendar.
		/// </summary>
		private bool _updateLanguage, _updateCalendar;
		private CultureInfo _current;
		private ILocalizableItem _currentItem;
		/// <summary>
		/// Starts null, so the first CurrentItem assignment always marks both flags.
		/// </summary>
		private string _resolvedItemCultureName;
		private CalendarType _resolvedItemCalendarType;

		internal CultureResolver(ILocalizableItem rootItem)
		{
			_rootItem = rootItem;

			if (_rootItem != null && !string.IsNullOrWhiteSpace(_rootItem.Language.Value))
                _defaultCultureInfo = GetLanguage(_rootItem.Language.Value.Trim());
            else
                _defaultCultureInfo = GetLanguage(null);

            if (_rootItem == null || _rootItem.Calendar == CalendarType.Default)
            {
                _defaultCalendarType = CalendarType.Default;
                _defaultCalendar = Thread.CurrentThread.CurrentCulture.DateTimeFormat.Calendar;
            }
            else
            {
                _defaultCalendarType = _rootItem.Calendar;
                Func<Calendar> calendarCreator;
                // A calendar type with no factory falls back to the thread culture's calendar.
                _defaultCalendar = Calendars.TryGetValue(_rootItem.Calendar, out calendarCreator)
                    ? calendarCreator()
                    : Thread.CurrentThread.CurrentCulture.DateTimeFormat.Calendar;
            }

            _updateLanguage = true;
            _updateCalendar = true;
        }

		internal ILocalizableItem CurrentItem
		{
			get { return _currentItem; }
			set
			{
                _currentItem = value;

				// The comparison below is ordinal and case-sensitive, so "en-us" after "en-US"
				// counts as a change.
				var resolvedItemCultureName = _currentItem != null && !string.IsNullOrWhiteSpace(_currentItem.Language.Value)
					? _currentItem.Language.Value.Trim()
					: _defaultCultureInfo.Name;

				if (!resolvedItemCultureName.Equals(_resolvedItemCultureName))
				{
					_resolvedItemCultureName = resolvedItemCultureName;
					_updateLanguage = true;
					_updateCalendar = true;
				}

				// A null item takes the root calendar type.
				CalendarType itemCalendarType = _currentItem != null
					? _currentItem.Calendar
					: _defaultCalendarType;

				if (itemCalendarType != _resolvedItemCalendarType)
				{
					_resolvedItemCalendarType = itemCalendarType;
					_updateCalendar = true;
				}
            }
		}

		internal CultureInfo Culture
		{
			get
			{
				if (!_updateLanguage && !_updateCalendar)
					return _current;

				if (_updateLanguage)
				{
					_current = ResolveLanguage();
					_updateLanguage = false;
				}
				if (_updateCalendar)
				{
					// A calendar the culture does not support throws ArgumentOutOfRangeException,
					// and the culture's own calendar is restored.
					try
					{
						_current.DateTimeFormat.Calendar = ResolveCalendar();
                    }
					catch (ArgumentOutOfRangeException)
					{
						_current.DateTimeFormat.Calendar = _current.Calendar;
					}
					_updateCalendar = false;
				}

				return _current;
			}
		}

		/// <summary>
		/// When the names match, the root culture object itself is returned, so Culture then sets
		/// the calendar on that shared instance. Before CurrentItem is set, the name is null and a
		/// thread-culture copy results.
		/// </summary>
		private CultureInfo ResolveLanguage()
		{
			// unique resolved language: use default CultureInfo
			if (_defaultCultureInfo.Name.Equals(_resolvedItemCultureName))
				return _defaultCultureInfo;

			// custom resolved language: create a new CultureInfo
			return GetLanguage(_resolvedItemCultureName);
		}

		/// <summary>
		/// Uses the item's calendar if it has a factory; otherwise it uses the root default fixed
		/// at construction.
		/// </summary>
		private Calendar ResolveCalendar()
		{
			if (null != CurrentItem && CurrentItem.Calendar != CalendarType.Default)
			{
                Func<Calendar> calendarCreator;
                if (Calendars.TryGetValue(CurrentItem.Calendar, out calendarCreator))
                    return calendarCreator();
			}

			return _defaultCalendar;
		}

		#endregion
	}
}
