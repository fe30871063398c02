// Stand-in for Unity 4's WWW and WWWForm: real HTTP, to this machine only. UNITY_WWW_HOSTS maps host names to
// loopback addresses ("ranking.example=127.0.0.1:8081,..."); any other address answers an error without sending.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public class WWWForm
	{
		internal List<Tuple<string, string>> fields = new List<Tuple<string, string>>();
		internal List<Tuple<string, byte[]>> files = new List<Tuple<string, byte[]>>();
		public void AddField(string fieldName, string value) { fields.Add(Tuple.Create(fieldName, value)); }
		public void AddBinaryData(string fieldName, byte[] contents) { files.Add(Tuple.Create(fieldName, contents)); }

		internal HttpContent Content()
		{
			if (files.Count == 0)
				return new StringContent(string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Item1) + "=" + Uri.EscapeDataString(f.Item2))),
					System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
			var m = new MultipartFormDataContent();
			foreach (var f in fields) m.Add(new StringContent(f.Item2), f.Item1);
			foreach (var f in files) m.Add(new ByteArrayContent(f.Item2), f.Item1, f.Item1 + ".dat");
			return m;
		}
	}

	// the request is made when the object is created; a coroutine yielding it resumes on the next frame
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		/// <summary>
		/// Always true because the constructor blocks until the response arrives, whereas Unity's
		/// WWW runs the request in the background and isDone stays false until it finishes.
		/// </summary>
		public bool isDone { get { return true; } }

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri = Local(uri)) == null) { error = "Couldn't resolve host name"; return; }
			try
			{
				var r = (form == null ? client.GetAsync(uri) : client.PostAsync(uri, form.Content())).Result;
				bytes = r.Content.ReadAsByteArrayAsync().Result;
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { error = (e.InnerException ?? e).Message; }
		}

		static Uri Local(Uri uri)
		{
			foreach (var pair in (Environment.GetEnvironmentVariable("UNITY_WWW_HOSTS") ?? "").Split(',').Select(p => p.Split('=')).Where(p => p.Length == 2))
				if (pair[0].Trim() == uri.Authority || pair[0].Trim() == uri.Host)
					return new Uri("http://" + pair[1].Trim() + uri.PathAndQuery);
			return uri.IsLoopback ? uri : null;
		}
	}
}
