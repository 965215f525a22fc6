using System.IO.Compression;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Resources;
using System.Security.Cryptography;
using SunnyUI;

using Newtonsoft.Json;
using System.Windows.Forms;
using System.Runtime.CompilerServices;



namespace Obsalin
{
}
