/*
 * Starts the server: creates the database, initialises the handlers and hands every request to
 * ProtocolProcessor.Process, writing the string it returns as the response body.
 */
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Server.SQL;
using Server.System;

Directory.CreateDirectory(Path.GetDirectoryName(STATICS.SQL_URL));
new DynamicDataSQL().Database.EnsureCreated();
GItWebhook.Init();
ProtocolProcessor.Init();

WebApplication app = WebApplication.Create(args);
app.Run(context => context.Response.WriteAsync(ProtocolProcessor.Process(context)));
app.Run();
