// Replacement of the shop's REST service (the real one can't be had here). Every answer is
// computed from the JSON files in data/: categories and their children, pages of a category's
// products, products by id or EAN, searches with categories, filters, sorting and pages,
// highlights, help topics, screens, campaigns, live feeds, user preferences and dictionaries.
// It listens on 127.0.0.1, port DORREREL_SERVER_PORT (default 5080).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string port = Environment.GetEnvironmentVariable("DORREREL_SERVER_PORT") ?? "5080";
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.Urls.Add("http://127.0.0.1:" + port);
            var shop = new Shop(System.IO.Path.Combine(AppContext.BaseDirectory, "data"));
            Routes.Map(app, shop);
            app.Run();
        }
    }
}
