/*
 * Defines the record kept for each station: a callsign with grid, bearing, points, two frequency
 * strings, one DateTime per band, free-text fields and rover details, all exposed as plain get/set
 * properties. The class implements ISerializable by hand, so GetObjectData and the deserialization
 * constructor pair each value under a named key. A set of IComparer classes orders lists of these
 * records by call, grid, points, azimuth, age or either frequency. Two of them first group by the
 * sign of ispackrat.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PackRatFinder
{
	/// <summary>
	/// Fields are written and read only through the named keys below; a new field has to be added
	/// to both GetObjectData and the deserialization constructor, or GetValue will look for a key
	/// that was never written.
	/// </summary>
	[Serializable]
	public class PackRats : ISerializable
	{
		private string call;
		private string _grid;
		private double _azimuth;
		private int _pointsleft;
		private string _freq1a;
		private string _freq2a;
		private DateTime b50;
		private DateTime b144;
		private DateTime b222;
		private DateTime b432;
		private DateTime b903;
		private DateTime b1296;
		private DateTime b2G;
		private DateTime b3G;
		private DateTime b5G;
		private DateTime b10G;
		private DateTime b24G;
		private DateTime bLIGHT;
		private string _comments;
		private string _age;
		private string _radionr;
		private string _onsite;
		private int _maxpoints;
		/// <summary>
		/// The comparers test only the sign of this value: positive sorts ahead of negative, and
		/// zero takes part in neither test.
		/// </summary>
		private int _ispackrat;
		private string _roverGrid;
		private bool _onBreak;
		private double _distance;
		private double _reverseAzimuth;
		/// <summary>
		/// Tie-breaker text for PackRatListCompareCall, compared as a string.
		/// </summary>
		private string _callAndDateTime;
		private string _roverStatus;
		private DateTime _startTime;

		/// <summary>
		/// Every field is set by position; the twelve band dates and startTime all share the
		/// DateTime type, so passing them in the wrong order still compiles and stores a date under
		/// another band.
		/// </summary>
		public PackRats(string Call, string grid, double azimuth, int pointsleft, string freq1a, string freq2a,
			DateTime B50, DateTime B144, DateTime B222, DateTime B432, DateTime B903, DateTime B1296, DateTime B2G, DateTime B3G, DateTime B5G, DateTime B10G, DateTime B24G, DateTime light,
			string comments, string age, string radionr, string onsite, int maxpoints, int ispackrat, string roverGrid, bool onBreak, double distance, double reverseAzimuth, string callAndDateTime, string roverStatus, DateTime startTime)
		{
			this.call = Call;
			this._grid = grid;
			this._azimuth = azimuth;
			this._pointsleft = pointsleft;
			this._freq1a = freq1a;
			this._freq2a = freq2a;
			this.b50 = B50;
			this.b144 = B144;
			this.b222 = B222;
			this.b432 = B432;
			this.b903 = B903;
			this.b1296 = B1296;
			this.b2G = B2G;
			this.b3G = B3G;
			this.b5G = B5G;
			this.b10G = B10G;
			this.b24G = B24G;
			this.bLIGHT = light;
			this._comments = comments;
			this._age = age;
			this._radionr = radionr;
			this._onsite = onsite;
			this._maxpoints = maxpoints;
			this._ispackrat = ispackrat;
			this._roverGrid = roverGrid;
			this._onBreak = onBreak;
			this._distance = distance;
			this._reverseAzimuth = reverseAzimuth;
			this._callAndDateTime = callAndDateTime;
			this._roverStatus = roverStatus;
			this._startTime = startTime;
		}
		public string Call
		{
			get { return call; }
			set { call = value; }
		}
		public string grid
		{
			get { return _grid; }
			set { _grid = value; }
		}
		public double azimuth
		{
			get { return _azimuth; }
			set { _azimuth = value; }
		}
		public int pointsleft
		{
			get { return _pointsleft; }
			set { _pointsleft = value; }
		}
		public string freq1a
		{
			get { return _freq1a; }
			set { _freq1a = value; }
		}
		public string freq2a
		{
			get { return _freq2a; }
			set { _freq2a = value; }
		}
		public DateTime B50
		{
			get { return b50; }
			set { b50 = value; }
		}
		public DateTime B144
		{
			get { return b144; }
			set { b144 = value; }
		}
		public DateTime B222
		{
			get { return b222; }
			set { b222 = value; }
		}
		public DateTime B432
		{
			get { return b432; }
			set { b432 = value; }
		}
		public DateTime B903
		{
			get { return b903; }
			set { b903 = value; }
		}
		public DateTime B1296
		{
			get { return b1296; }
			set { b1296 = value; }
		}
		public DateTime B2G
		{
			get { return b2G; }
			set { b2G = value; }
		}
		public DateTime B3G
		{
			get { return b3G; }
			set { b3G = value; }
		}
		public DateTime B5G
		{
			get { return b5G; }
			set { b5G = value; }
		}
		public DateTime B10G
		{
			get { return b10G; }
			set { b10G = value; }
		}
		public DateTime B24G
		{
			get { return b24G; }
			set { b24G = value; }
		}
		public DateTime light
		{
			get { return bLIGHT; }
			set { bLIGHT = value; }
		}
		public string comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		public string age
		{
			get { return _age; }
			set { _age = value; }
		}
		public string radionr
		{
			get { return _radionr; }
			set { _radionr = value; }
		}
		public string onsite
		{
			get { return _onsite; }
			set { _onsite = value; }
		}
		public int maxpoints
		{
			get { return _maxpoints; }
			set { _maxpoints = value; }
		}
		public int ispackrat
		{
			get { return _ispackrat; }
			set { _ispackrat = value; }
		}
		public string roverGrid
		{
			get { return _roverGrid; }
			set { _roverGrid = value; }
		}
		public bool onBreak
		{
			get { return _onBreak; }
			set { _onBreak = value; }
		}
		public double distance
		{
			get { return _distance; }
			set { _distance = value; }
		}
		public double reverseAzimuth
		{
			get { return _reverseAzimuth; }
			set { _reverseAzimuth = value; }
		}
		public string callAndDateTime
		{
			get { return _callAndDateTime; }
			set { _callAndDateTime = value; }
		}
		public string roverStatus
		{
			get { return _roverStatus; }
			set { _roverStatus = value; }
		}
		public DateTime startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		//Deserialization constructor.
		public PackRats(SerializationInfo info, StreamingContext ctxt)
		{
			//Deserialize all of the class' fields from the info object.
			Call = (string)info.GetValue("Call", typeof(string));
			// Keys must match those in GetObjectData exactly, spaces and case included, e.g.
			// "Points Left"; GetValue throws SerializationException when a key is absent, and each
			// cast assumes the stored type.
			grid = (string)info.GetValue("Grid", typeof(string));
			azimuth = (double)info.GetValue("Azimuth", typeof(double));
			pointsleft = (int)info.GetValue("Points Left", typeof(int));
			freq1a = (string)info.GetValue("Freq 1", typeof(string));
			freq2a = (string)info.GetValue("Freq 2", typeof(string));
			B50 = (DateTime)info.GetValue("B50", typeof(DateTime));
			B144 = (DateTime)info.GetValue("B144", typeof(DateTime));
			B222 = (DateTime)info.GetValue("B222", typeof(DateTime));
			B432 = (DateTime)info.GetValue("B432", typeof(DateTime));
			B903 = (DateTime)info.GetValue("B903", typeof(DateTime));
			B1296 = (DateTime)info.GetValue("B1296", typeof(DateTime));
			B2G = (DateTime)info.GetValue("B2G", typeof(DateTime));
			B3G = (DateTime)info.GetValue("B3G", typeof(DateTime));
			B5G = (DateTime)info.GetValue("B5G", typeof(DateTime));
			B10G = (DateTime)info.GetValue("B10G", typeof(DateTime));
			B24G = (DateTime)info.GetValue("B24G", typeof(DateTime));
			light = (DateTime)info.GetValue("Light", typeof(DateTime));
			comments = (string)info.GetValue("Comments", typeof(string));
			age = (string)info.GetValue("Age", typeof(string));
			radionr = (string)info.GetValue("RadioNR", typeof(string));
			onsite = (string)info.GetValue("OnSite", typeof(string));
			maxpoints = (int)info.GetValue("Maximum Points", typeof(int));
			ispackrat = (int)info.GetValue("Is PackRat", typeof(int));
			roverGrid = (string)info.GetValue("RoverGrid", typeof(string));
			onBreak = (bool)info.GetValue("onBreak", typeof(bool));
			distance = (double)info.GetValue("distance", typeof(double));
			reverseAzimuth = (double)info.GetValue("reverseAzimuth", typeof(double));
			callAndDateTime = (string)info.GetValue("callAndDateTime", typeof(string));
			roverStatus = (string)info.GetValue("roverStatus", typeof(string));
			startTime = (DateTime)info.GetValue("startTime", typeof(DateTime));
		}

		//Serialization function.
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			// These key names are the stream's schema; renaming one here without the same change
			// in the deserialization constructor stops existing data from being read.
			info.AddValue("Call", Call);
			info.AddValue("Grid", grid);
			info.AddValue("Azimuth", azimuth);
			info.AddValue("Points Left", pointsleft);
			info.AddValue("Freq 1", freq1a);
			info.AddValue("Freq 2", freq2a);
			info.AddValue("B50", B50);
			info.AddValue("B144", B144);
			info.AddValue("B222", B222);
			info.AddValue("B432", B432);
			info.AddValue("B903", B903);
			info.AddValue("B1296", B1296);
			info.AddValue("B2G", B2G);
			info.AddValue("B3G", B3G);
			info.AddValue("B5G", B5G);
			info.AddValue("B10G", B10G);
			info.AddValue("B24G", B24G);
			info.AddValue("Light", light);
			info.AddValue("Comments", comments);
			info.AddValue("Age", age);
			info.AddValue("RadioNR", radionr);
			info.AddValue("OnSite", onsite);
			info.AddValue("Maximum Points", maxpoints);
			info.AddValue("Is PackRat", ispackrat);
			info.AddValue("RoverGrid", roverGrid);
			info.AddValue("onBreak", onBreak);
			info.AddValue("distance", distance);
			info.AddValue("reverseAzimuth", reverseAzimuth);
			info.AddValue("callAndDateTime", callAndDateTime);
			info.AddValue("roverStatus", roverStatus);
			info.AddValue("startTime", startTime);
		}
	}

	/// <summary>
	/// List Class Compares
	/// </summary>
	public class PackRatListCompareCall : IComparer<PackRats>
	{
		/// <summary>
		/// Orders by ispackrat sign first (positive before negative), then puts calls containing
		/// "/R" ahead of the rest, then sorts by callAndDateTime ascending. Example: a "/R" call
		/// with ispackrat -1 against a plain call with ispackrat 1 returns 1, so the plain call
		/// comes first despite the rover rule. A null Call, or a null callAndDateTime on the first
		/// argument, throws NullReferenceException.
		/// </summary>
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Both are rovers: the sign rule decides, and equal signs or a zero fall through to
			// the callAndDateTime text.
			if (packrat1.Call.Contains("/R") && packrat2.Call.Contains("/R"))
			{
				if (packrat1.ispackrat > 0 && packrat2.ispackrat < 0)
				{
					return -1;
				}
				if (packrat2.ispackrat > 0 && packrat1.ispackrat < 0)
				{
					return 1;
				}
				else return packrat1.callAndDateTime.CompareTo(packrat2.callAndDateTime);
			}
			// Only the first is a rover: it wins unless the sign rule puts the other first.
			if (packrat1.Call.Contains("/R") && !packrat2.Call.Contains("/R"))
			{
				if (packrat2.ispackrat > 0 && packrat1.ispackrat < 0)
				{
					return 1;
				}
				return -1;
			}
			// Mirror of the case above with the arguments swapped, so the result stays
			// antisymmetric.
			if (!packrat1.Call.Contains("/R") && packrat2.Call.Contains("/R"))
			{
				if (packrat1.ispackrat > 0 && packrat2.ispackrat < 0)
				{
					return -1;
				}
				return 1;
			}
			// Neither is a rover: the same sign rule, then callAndDateTime.
			if (packrat1.ispackrat > 0 && packrat2.ispackrat < 0)
			{
				return -1;
			}
			if (packrat2.ispackrat > 0 && packrat1.ispackrat < 0)
			{
				return 1;
			}
			return packrat1.callAndDateTime.CompareTo(packrat2.callAndDateTime);
		}
	}
	public class PackRatListCompareGrid : IComparer<PackRats>
	{
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Ascending by grid text with culture-sensitive string comparison; a null grid on the
			// first argument throws.
			return packrat1.grid.CompareTo(packrat2.grid);
		}
	}
	public class PackRatListComparePoints : IComparer<PackRats>
	{
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Positive ispackrat sorts before negative, as in PackRatListCompareCall.
			if (packrat1.ispackrat > 0 && packrat2.ispackrat < 0)
			{
				return -1;
			}
			if (packrat2.ispackrat > 0 && packrat1.ispackrat < 0)
			{
				return 1;
			}
			// Arguments are swapped so pointsleft sorts descending: with 5 and 3, 3.CompareTo(5)
			// is -1 and the record with 5 comes first.
			return packrat2.pointsleft.CompareTo(packrat1.pointsleft);
		}
	}
	public class PackRatListCompareAzimuth : IComparer<PackRats>
	{
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Descending by azimuth, again by swapping the arguments; 270 sorts ahead of 90.
			return packrat2.azimuth.CompareTo(packrat1.azimuth);
		}
	}
	public class PackRatListCompareAge : IComparer<PackRats>
	{
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Descending by age as text, not as a number, so "9" sorts ahead of "10" because '9'
			// compares above '1'.
			return packrat2.age.CompareTo(packrat1.age);
		}
	}
	public class PackRatListCompareFrequency1 : IComparer<PackRats>
	{
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Checked before any parse: a non-empty value against an empty one returns 1, so
			// records with no frequency sort first.
			if (packrat1.freq1a != "" && packrat2.freq1a == "")
			{
				return 1;
			}
			if (packrat2.freq1a != "" && packrat1.freq1a == "")
			{
				return -1;
			}
			// TryParse leaves 0 when the text does not parse, so unreadable frequencies compare
			// equal to each other and after any positive value.
			double x;
			double.TryParse(packrat1.freq1a, out x);
			double y;
			double.TryParse(packrat2.freq1a, out y);
			// Swapped for descending order: "144.2" sorts ahead of "50.1".
			return y.CompareTo(x);
		}
	}
	public class PackRatListCompareFrequency2 : IComparer<PackRats>
	{
		public int Compare(PackRats packrat1, PackRats packrat2)
		{
			// Same ordering as PackRatListCompareFrequency1, applied to freq2a: empty values
			// first, then parsed values descending, with unparseable text read as 0.
			if (packrat1.freq2a != "" && packrat2.freq2a == "")
			{
				return 1;
			}
			if (packrat2.freq2a != "" && packrat1.freq2a == "")
			{
				return -1;
			}
			double x;
			double.TryParse(packrat1.freq2a, out x);
			double y;
			double.TryParse(packrat2.freq2a, out y);
			return y.CompareTo(x);
		}
	}
}
