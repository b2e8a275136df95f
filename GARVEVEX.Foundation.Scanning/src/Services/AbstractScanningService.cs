/*
 * Base for scanning services: subclasses supply the device operations, while this class holds the
 * shared filters, logging and event publishing. Raw scans become results through
 * CreateBarcodeResult, which applies the length filters before the regex filters. Results reach
 * subscribers through PublishBarcodeScanEvent via the injected EventUtil. Subclass
 * SetSymbologyConfig code calls UpdateLengthFilters, which remembers the last length map.
 * GetSymbologyConfig code can then restore that map with AddLastLengthFilters. Barcode details go
 * to Info logs only when LogBarcodes is set, otherwise to Debug.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using System.Text.RegularExpressions;
using Unity;

namespace GARVEVEX.Foundation.Scanning.Services
{
	public abstract class AbstractScanningService : IScanningService
	{
		ILoggerService _logger;
		/// <summary>
		/// Created on first use from the runtime type, so each subclass logs under its own type
		/// rather than the base class.
		/// </summary>
		public ILoggerService Logger
		{
			get
			{
				if (_logger == null)
					_logger = new PrefixLoggerProxy(GetType());
				return _logger;
			}
		}

		[Preserve, Dependency]
		public IEventUtil EventUtil { get; set; }

		public bool LogBarcodes { get; set; }
		/// <summary>
		/// True when barcode details would actually be written, either to Info via LogBarcodes or
		/// to Debug when enabled; callers test it before building messages.
		/// </summary>
		protected bool LogInfoOrDebugEnabled => LogBarcodes || (Logger?.IsDebugEnabled ?? false);

		bool continuousScanning;
		public bool ContinuousScanning
		{
			get { return continuousScanning; }
			set
			{
				// Logs only on a real change, so setting the same value repeatedly stays silent.
				if (continuousScanning != value)
				{
					continuousScanning = value;
					Logger.Information($"{nameof(ContinuousScanning)} property has been changed, new value: {value}");
				}
			}
		}

		[Publishes(ScanningConst.BarcodeScanEvent, typeof(EventHandler<ScanningEventArgs>))]
		public event EventHandler<ScanningEventArgs> BarcodeScanEvent;

		[Publishes(ScanningConst.ScanningServiceStateChangedEvent, typeof(EventHandler<ScanningServiceStateChangedEventArgs>))]
		public event EventHandler<ScanningServiceStateChangedEventArgs> ScanningServiceStateChangedEvent;

		public abstract string ServiceName { get; }
		public virtual bool SupportsEmbeddedView => false;

		public abstract void Read(Action<BarcodeResult> onRead);

		/// <summary>
		/// Unlike a null result, this default gives callers a NotSupported result they can inspect.
		/// </summary>
		public virtual async Task<BarcodeResult> ReadAsync()
			=> await Task.FromResult(
				new BarcodeResult(BarcodeStatus.NotSupported));

		public abstract void ConnectScanner();
		public abstract void DisconnectScanner();

		public abstract bool EnableScanner(bool enable);

		public abstract bool HasPhysicalScanner();
		public abstract bool IsEnabled();
		public abstract void ShutdownScanner();

		const string symConfigWarning = "Symbology configuration not supported";

		/// <summary>
		/// The base config has every symbology present but disabled, carrying only the remembered
		/// length filters.
		/// </summary>
		public virtual SymbologyConfig GetSymbologyConfig()
		{
			Logger.Warning(symConfigWarning);
			var sc = new SymbologyConfig();
			AddLastLengthFilters(sc);
			return sc;
		}

		public virtual void SetSymbologyConfig(SymbologyConfig symConfig)
			=> Logger.Error(symConfigWarning + " -- save ignored");

		/// <summary>
		/// Replaces the config's length filters only when a map has been remembered; otherwise the
		/// config keeps its own filters.
		/// </summary>
		protected void AddLastLengthFilters(SymbologyConfig symConfig)
		{
			if (LastLengthSpanMap != null)
			{
				symConfig.ClearLengthFilters();
				LastLengthSpanMap.ForEach(bs => symConfig.SetLengthFilter(bs.Key, bs.Value));
			}
		}

		/// <summary>
		/// Runs when a map was remembered earlier or the new config has filters, so a config
		/// without filters still clears previously applied ones. Symbologies the map reports as
		/// natively length-filtered are only logged; every other mapped symbology gets the config's
		/// span, which may be null. The config's map is then copied and remembered. Returns whether
		/// any map has been remembered.
		/// </summary>
		protected bool UpdateLengthFilters(SymbologyConfig symConfig, ISymbologyMap symMap)
		{
			if (LastLengthSpanMap != null || symConfig.HasLengthFilters)
			{
				LengthFilters.ClearFilters();
				symMap.GetAllSymbologies().ForEach(sym =>
				{
					var which = "native";
					var span = symConfig.GetLengthFilter(sym);
					if (!symMap.HasNativeLengthFilter(sym))
					{
						LengthFilters.SetFilter(sym, span);
						which = "non-native";
					}
					// A null span logs as empty; a set one logs as, for example, (8, 13).
					Logger.Information($"{which} length filter {span} set for {sym}");
				});
				LastLengthSpanMap = symConfig.GetLengthFilterMap();
			}
			return LastLengthSpanMap != null;
		}

		protected LengthSpanMap LastLengthSpanMap { get; set; }

		protected void LogEnabledSymbologies(SymbologyConfig symConfig)
		{
			if (LogInfoOrDebugEnabled)
			{
				var enabled = symConfig.GetEnabledSymbologies(true).Select(pf => pf.ToString());
				LogInfoOrDebug("SetSymbologyConfig enabled symbologies: " + string.Join(", ", enabled));
			}
		}

		protected void LogSetConfigException(Exception ex)
			=> Logger.Error(ex, "Error saving SymbologyConfig");

		protected void LogBarcodeResult(BarcodeResult br)
		{
			if (LogInfoOrDebugEnabled)
			{
				var msg = $"Barcode: '{br.Barcode}'  success: {br.Success}  symbology: {br.Symbology}";
				if (!string.IsNullOrEmpty(br.LibCode))
					msg += $"  lib-code: {br.LibCode}";
				// Filter status is appended only when regex filters exist, since otherwise it adds
				// nothing.
				if (RegexFilters.HasFilters)
					msg += $"  filter: {br.FilterStatus}";
				LogInfoOrDebug(msg);
			}
		}

		/// <summary>
		/// LogBarcodes toggles between logging barcode results as info or debug logs.
		/// Barcode information is typically sensitive and therefore filtered out of
		/// info logs for security and privacy.
		/// </summary>
		protected void LogInfoOrDebug(string msg)
		{
			if (LogBarcodes)
				Logger?.Information(msg);
			else
				Logger?.Debug(msg);
		}

		/// <summary>
		/// Logs before publishing, so the result is recorded even if a handler throws; EventUtil
		/// must be injected before this is called.
		/// </summary>
		public void PublishBarcodeScanEvent(ScanningEventArgs args)
		{
			LogBarcodeResult(args.BarcodeResult);
			EventUtil.PublishEvent(this, BarcodeScanEvent, args);
		}

		protected void PublishScanningServiceStateChangedEvent(ScanningServiceStateChangedEventArgs args)
		{
			EventUtil.PublishEvent(this, ScanningServiceStateChangedEvent, args);
		}

		public virtual void InitializeScanner() { }

		public virtual void OnResume() { }
		public virtual void OnPause() { }

		/// <summary>
		/// The base accepts any license key.
		/// </summary>
		public virtual bool Activate(string licenseKey) => true;

		/// <summary>
		/// Each service instance has its own regex filters, so filters set on one service do not
		/// affect another.
		/// </summary>
		internal RegexFilters RegexFilters { get; } = new RegexFilters();

		public void SetRegexFilters(Symbology sym, IEnumerable<Regex> filters)
			=> RegexFilters.SetFilters(sym, filters);
		public void SetRegexFilters(IEnumerable<Regex> filters)
			=> RegexFilters.SetFilters(filters);
		public void ClearRegexFilters() => RegexFilters.ClearAllFilters();

		internal LengthFilters LengthFilters { get; } = new LengthFilters();

		/// <summary>
		/// When LengthFilters returns a result, it is used as is and the regex filters are skipped.
		/// Only a null from it lets RegexFilters build the result.
		/// </summary>
		public BarcodeResult CreateBarcodeResult(string barcode, Symbology sym, string code = null)
		{
			var result = LengthFilters.CreateBarcodeResultIfFiltered(barcode, sym, code);
			if (result == null)
				result = RegexFilters.CreateBarcodeResult(barcode, sym, code);
			return result;
		}

		public virtual void ApplySettings(ScanningServiceSettings settings) { }
	}
}
