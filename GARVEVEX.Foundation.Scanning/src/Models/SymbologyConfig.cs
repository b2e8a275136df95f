using System;
using System.Collections.Generic;
using System.Linq;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Utils;
using GARVEVEX.Foundation.Core.Extensions;

namespace GARVEVEX.Foundation.Scanning.Models
{
	/// <summary>
	/// This is what a scanner service recieves when changing configuration.
	/// A symbology config has a mapping of all the proxy agnostic symbologies
	/// and indicates if they are enabled or not. Some scanning services require
	/// a ISymbologyMap to map these proxy agnostic symbologies to the symbologies
	/// used by the service (lib).
	/// </summary>
	public class SymbologyConfig
	{
		ISymbologyMap SymMap { get; set; }
		readonly Dictionary<Symbology, bool> stateMap = new Dictionary<Symbology, bool>();
		LengthSpanMap lengthFilterMap = new LengthSpanMap();

		/// <summary>
		/// Without a map every real symbology is listed, and IsSupported treats all of them as
		/// supported.
		/// </summary>
		public SymbologyConfig()
			// By default all symbologies are present but not enabled
			=> EnumUtil.ToList<Symbology>().ForEach(sym => InitState(sym, false));

		public SymbologyConfig(SymbologyConfig symConfig)
		{
			SymMap = symConfig.SymMap;
			symConfig.stateMap.ForEach(p => stateMap.Add(p.Key, p.Value));
			// Length filters are deep copied; the symbology map is shared.
			lengthFilterMap = symConfig.GetLengthFilterMap();
		}

		public SymbologyConfig(ISymbologyMap symMap)
		{
			SymMap = symMap;
			// All mapped symbologies start out disabled
			symMap.GetAllSymbologies().ForEach(sym => stateMap.Add(sym, false));
		}

		protected void InitState(Symbology sym, bool enabled)
		{
			if (!sym.IsSymbology())
				return;
			stateMap[sym] = enabled;
		}

		/// <summary>
		/// With no map, every symbology counts as supported.
		/// </summary>
		public bool IsSupported(Symbology sym) => SymMap?.IsSupported(sym) ?? true;

		public bool IsEnabled(Symbology sym)
		{
			if (!stateMap.ContainsKey(sym))
				return false;
			return stateMap[sym];
		}

		public bool SetEnabled(Symbology sym, bool enabled = true)
		{
			var supported = IsSupported(sym);
			// Unsupported symbologies are left unchanged and reported by returning false.
			if (supported)
				stateMap[sym] = enabled;
			return supported;
		}

		public bool SetEnabled(IEnumerable<Symbology> syms, bool enabled = true)
		{
			// Keeps going after a failure; returns false if any symbology was unsupported.
			var success = true;
			foreach (var sym in syms)
				if (!SetEnabled(sym, enabled))
					success = false;
			return success;
		}

		public bool SetAll(bool enabled)
		{
			var syms = stateMap.Keys.ToList();
			return SetEnabled(syms, enabled);
		}

		/// <summary>
		/// True for an empty map, because All over no entries is true.
		/// </summary>
		public bool AllEnabled => stateMap.All(entry => entry.Value);

		/// <summary>
		/// The enabled argument picks enabled (true) or disabled (false) symbologies.
		/// </summary>
		public IEnumerable<Symbology> GetEnabledSymbologies(bool enabled = true)
			=> stateMap.Where(p => p.Value == enabled).Select(p => p.Key).ToList();

		public IEnumerable<Symbology> GetSupportedSymbologies()
			=> stateMap.Keys.ToList();

		/// Deprecated -- here for legacy support
		[Obsolete("Use GetEnabledSymbologies")]
		public IEnumerable<Symbology> GetEnabledFormats(bool enabled)
			=> GetEnabledSymbologies(enabled);
		[Obsolete("Use GetSupportedSymbologies")]
		public IEnumerable<Symbology> GetSupportedFormats()
			=> GetSupportedSymbologies();

		public bool HasNativeLengthFilter(Symbology sym)
			=> SymMap.HasNativeLengthFilter(sym);
		public bool HasLengthFilters => lengthFilterMap.Count > 0;
		public void ClearLengthFilters() => lengthFilterMap.Clear();
		public bool SetLengthFilter(Symbology sym, LengthSpan span)
			=> lengthFilterMap.SetLengthSpan(sym, span);
		public LengthSpan GetLengthFilter(Symbology sym)
			=> lengthFilterMap.GetLengthSpan(sym);
		internal LengthSpanMap GetLengthFilterMap()
			=> new LengthSpanMap(lengthFilterMap);
	}
}
