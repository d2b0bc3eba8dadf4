using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Text;
using System.Web;

namespace Fenroto.Logistics.Customer.Web
{
    /// <summary>
    /// Mono reads the field names of a multipart form (a page with a file upload) as Latin-1; this module
    /// decodes them again as UTF-8 before the page reads the form, so that inputs with Japanese IDs keep
    /// their values.
    /// </summary>
    public class MultipartFormModule : IHttpModule
    {
        private const BindingFlags Protected = BindingFlags.Instance | BindingFlags.NonPublic;

        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) =>
            {
                var request = application.Context.Request;
                if (request.ContentType == null || !request.ContentType.StartsWith("multipart/form-data")) return;
                Rekey(request.Form);
                Rekey(request.Files);
            };
        }

        public void Dispose()
        {
        }

        private static string Utf8(string name)
        {
            return Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(name));
        }

        private static void Rekey(NameObjectCollectionBase collection)
        {
            Type type = typeof(NameObjectCollectionBase);
            var keys = (string[])type.GetMethod("BaseGetAllKeys", Protected).Invoke(collection, null);
            var values = (object[])type.GetMethod("BaseGetAllValues", Protected, null, Type.EmptyTypes, null).Invoke(collection, null);
            PropertyInfo readOnly = type.GetProperty("IsReadOnly", Protected);
            readOnly.SetValue(collection, false, null);
            var form = collection as NameValueCollection;
            if (form != null)
            {
                var all = new string[keys.Length][];
                for (int i = 0; i < keys.Length; i++) all[i] = form.GetValues(keys[i]);
                form.Clear();
                for (int i = 0; i < keys.Length; i++)
                {
                    foreach (string value in all[i]) form.Add(keys[i] == null ? null : Utf8(keys[i]), value);
                }
            }
            else
            {
                type.GetMethod("BaseClear", Protected).Invoke(collection, null);
                for (int i = 0; i < keys.Length; i++) type.GetMethod("BaseAdd", Protected).Invoke(collection, new[] { keys[i] == null ? null : Utf8(keys[i]), values[i] });
            }
            readOnly.SetValue(collection, true, null);
        }
    }
}
