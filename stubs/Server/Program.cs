// Replacement of the shop's REST service (the real one can't be had here). Every answer is
// computed from the JSON files in data/: categories and their children, pages of a category's
// products, products by id or EAN, searches with categories, filters, sorting and pages,
// highlights, help topics, screens, campaigns, live feeds, user preferences and dictionaries.
// It listens on 127.0.0.1, port DORREREL_SERVER_PORT (default 5080); the replacement of the shop's
// checkout site (CheckoutPages.cs) answers there too, and over HTTPS on DORREREL_SITE_PORT (default 5443).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(Environment.GetEnvironmentVariable("DORREREL_SERVER_PORT") ?? "5080");
            int sitePort = int.Parse(Environment.GetEnvironmentVariable("DORREREL_SITE_PORT") ?? "5443");
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k =>
            {
                k.Listen(IPAddress.Loopback, port);
                k.Listen(IPAddress.Loopback, sitePort, l => l.UseHttps(Certificate()));
            });
            var app = builder.Build();
            string data = System.IO.Path.Combine(AppContext.BaseDirectory, "data");
            var shop = new Shop(data);
            Routes.Map(app, shop);
            CheckoutPages.Map(app, new Checkout(shop, data));
            app.Run();
        }

        /// <summary>The checkout site's certificate: made at start, for the shop's host name (the browser is told to accept it).</summary>
        static X509Certificate2 Certificate()
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=secure.shop.example", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (var cert = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                    return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
            }
        }
    }
}
