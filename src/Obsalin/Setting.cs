using System.IO.Compression;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Resources;
using System.Security.Cryptography;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using AngleSharp.Html.Parser;
using Obsalin.Shared.SharedApp;
using Obsalin.Shared.SharedRepositories;
using Obsalin.Shared.SharedServices;
using Obsalin.Shared.SharedFilters;
using Obsalin.Shared;
using Obsalin.Src;
using Obsalin.Auth;
using QuickType;
using db = Obsalin.DB;
using StackExchange.Redis;
using SunnyUI;

using Z.EntityFramework.Plus;
using Npgsql;
using TinyJson;
using Mapster;
using Newtonsoft.Json;
using LinqToDB;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Web.WebView2.Core;



namespace Obsalin
{
}
