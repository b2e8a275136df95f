// Part of the warehouse server stand-in: the custom_page routes (a page control's data lookup and the
// page's submit, whose records the store keeps per sales system table).
using System;
using System.Collections.Generic;
using System.Linq;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        private static void MapCustomPages(WebApplication app, Store store)
        {
            string customPage = OMWHTTPRoutes.CustomPageWebRoute;

            // The "item" lookup script: the page's last record for the control's value fills the controls it holds; the
            // item the value names fills the others whose column is an item field.
            app.MapGet(Route(customPage, OMWHTTPRoutes.CustomPageLookupWebRoute), (HttpRequest request) => WithRequest<DataLookupRequestMessage>(store, request, (session, data) =>
            {
                var page = store.Company.CustomPages.FirstOrDefault(p => p.Name == data.ScreenName);
                if (page == null)
                    return Bad("Custom page '" + data.ScreenName + "' does not exist.");
                if (data.LookupScriptName != "item")
                    return Bad("Lookup script '" + data.LookupScriptName + "' is not known to this server.");
                var item = store.FindItem(data.ControlValue ?? "");
                if (item == null)
                    return Bad("Item " + data.ControlValue + " does not exist.");
                var last = (store.Company.CustomRecords.TryGetValue(page.SalesSystemTableName ?? page.Name, out var records) ? records : new List<Dictionary<string, string>>())
                    .LastOrDefault(r => r.TryGetValue(data.ControlName, out var value) && string.Equals(value, data.ControlValue, StringComparison.OrdinalIgnoreCase));
                var updates = new List<DataLookupControlResponse>();
                foreach (var row in page.RowLayouts.Where(r => r.Name != data.ControlName))
                {
                    string value = null;
                    if (last == null || !last.TryGetValue(row.Name, out value))
                        value = typeof(InventoryItem).GetProperty(row.SalesSystemColumnName ?? "")?.GetValue(item)?.ToString();
                    if (value != null)
                        updates.Add(new DataLookupControlResponse { DestinationControl = row.Name, ControlData = value });
                }
                return Json(new DataLookupResponseMessage { UpdateControlList = updates });
            }));

            // Each submitted set of control values becomes a record of the page's table; a required control left empty is refused.
            app.MapPost(Route(customPage, OMWHTTPRoutes.CustomPageSubmitWebRoute), (HttpRequest request) => WithBody<CustomPageDataSubmitMessage>(store, request, (session, message) =>
            {
                var page = store.Company.CustomPages.FirstOrDefault(p => p.Name == message.ScreenData.ScreenName);
                if (page == null)
                    return Bad("Custom page '" + message.ScreenData.ScreenName + "' does not exist.");
                var sets = message.ControlData.Select(set => set.ToDictionary(c => c.ControlName, c => c.ControlData)).ToList();
                foreach (var row in page.RowLayouts.Where(r => r.IsRequired))
                    if (sets.Any(s => !s.TryGetValue(row.Name, out var value) || string.IsNullOrWhiteSpace(value)))
                        return Bad(row.LabelText + " is required.");
                string table = page.SalesSystemTableName ?? page.Name;
                if (!store.Company.CustomRecords.ContainsKey(table))
                    store.Company.CustomRecords[table] = new List<Dictionary<string, string>>();
                store.Company.CustomRecords[table].AddRange(sets);
                return Json(new CustomPageSubmitResponseMessage { Status = sets.Count + " record(s) saved to " + table + "." });
            }));
        }
    }
}
