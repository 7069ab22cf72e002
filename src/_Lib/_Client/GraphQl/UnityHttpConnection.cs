/*
 * Sends one GraphQL operation as a multipart/form-data POST through UnityWebRequest and exposes
 * the outcome as a one-item async stream. ExecuteAsync wraps PostJsonAsync in a UniTask async
 * enumerable, and UnityHttpResponse adapts that to the IAsyncEnumerable that StrawberryShake
 * expects. PostJsonAsync calls PostAsync, which reports either an error or a response body.
 * PostJsonAsync then turns that into a Response carrying either the error or the body parsed as a
 * JsonDocument. Failures reach the caller inside the Response rather than as thrown exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using IZ.Client;
using IZ.Client.Queries;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Exceptions;
using Cysharp.Threading.Tasks;
using Lib.UniTasks;
using UnityEngine;
using StrawberryShake;
using Cysharp.Threading.Tasks.Linq;
using UnityEngine.Networking;

namespace Lib.GraphQl
{
	public class UnityHttpConnection : LogicBase, IHttpConnection
	{
		public UnityHttpConnection(IZContext context)
			: base(context)
		{
		}

		public IAsyncEnumerable<Response<JsonDocument>> ExecuteAsync(OperationRequest request)
		{
			// Build an IAsyncEnumerable<T> using UniTask's async enumerable (this keeps API surface async and "await"-like)
			var asyncEnumerable = UniTaskAsyncEnumerable.Create<Response<JsonDocument>>(async (writer, token) =>
			{
				// Single HTTP request wrapped as a one-shot async enumerable
				var response = await PostJsonAsync(request);
				// Exactly one item is yielded, whether it holds parsed data or an error.
				await writer.YieldAsync(response);
			});

			// Convert IUniTaskAsyncEnumerable<T> -> IAsyncEnumerable<T>
			return new UnityHttpResponse(Context, asyncEnumerable);
		}

		/// <summary>
		/// Item1 is the error and Item2 the body; every return path sets exactly one of them, so
		/// callers can branch on Item1 alone. Exceptions raised while sending are logged and
		/// converted here rather than rethrown.
		/// </summary>
		private async UniTask<Tuple<RemoteZException, string?>> PostAsync(OperationRequest opReq)
		{
			var (req, fileUploads) = opReq.ToGraphRequest();
			string jsonData = req.ToPayload();

			List<IMultipartFormSection> formData = new List<IMultipartFormSection>();

			string url = Context.App.Gql;

			// Prepare multipart form
			var bytes = Encoding.UTF8.GetBytes(jsonData);
			// The "operations" part carries the JSON payload, following the GraphQL multipart
			// request layout.
			formData.Add(new MultipartFormDataSection("operations", bytes));
			// When any upload exists, the map ties part "0" to variables.file; otherwise it is an
			// empty object.
			formData.Add(new MultipartFormDataSection("map",
				fileUploads.Any() ? "{ \"0\": [\"variables.file\"] }" : "{ }"));

			if (fileUploads.Any())
			{
				for (int i = 0; i < fileUploads.Count; i++)
				{
					var up = fileUploads[i];
					var ms = new MemoryStream();
					await up.OpenReadStream().CopyToAsync(ms);
					// Each file is buffered fully in memory and named by its index, so the first
					// upload's part name "0" matches the map key above.
					formData.Add(new MultipartFormFileSection(i.ToString(),
						ms.ToArray(),
						up.Name,
						null));
				}
			}

			// The using declaration disposes the request when the method returns, after the
			// response text has been read below.
			using var request = UnityWebRequest.Post(url, formData, UnityWebRequest.GenerateBoundary());
			var headers = ZQueries.GetHeaders(Context, null);
			foreach (var key in headers.Keys)
			{
				request.SetRequestHeader(key, headers[key]);
			}

			try
			{
				ZContexts.Debug(Log, "[HTTP] GQL {op}", new object[] { url });
				await request.SendWebRequest();
			}
			catch (GraphException ge)
			{
				ZContexts.Error(Log, ge, "[GQL] GraphException {msg} request {json} headers {@headers}",
					ge.Message, jsonData, headers.Keys);
				return Tuple.Create<RemoteZException, string?>(ge, null);
			}
			catch (RemoteZException ze)
			{
				ZContexts.Error(Log, ze, "[GQL] RemoteZException {msg} request {json} headers {@headers}", ze.Message,
					jsonData, headers.Keys);
				return Tuple.Create<RemoteZException, string?>(ze, null);
			}
			catch (Exception e)
			{
				ZContexts.Error(Log, e, "[GQL] Exception {msg} request {json} headers {@headers}", e.Message, jsonData,
					headers.Keys);
				return Tuple.Create<RemoteZException, string?>(
					new RemoteZException(Context, $"[GQL] {e.Message} (headers: {headers})", null), null);
			}

			// The body is read before the result check so that a failed request can still attach
			// it to the error.
			var resp = request.downloadHandler?.text;
			ZContexts.Debug(Log, "[HTTP] GQL {op}\n\n{resp}\n\n{@headers}", new object[] { jsonData, resp, headers.Keys });

			// Any non-success result becomes an error with the body attached, even when the body
			// is null.
			if (request.result != UnityWebRequest.Result.Success)
			{
				return Tuple.Create<RemoteZException, string?>(
					new RemoteZException(Context, $"GQL Error: {request.result}", null).WithResponseBody(resp),
					null);
			}

			if (resp == null)
			{
				return Tuple.Create<RemoteZException, string?>(
					new RemoteZException(Context, "No data from OK response", null),
					null);
			}

			return Tuple.Create<RemoteZException, string?>(null, resp);
		}

		private async UniTask<Response<JsonDocument>> PostJsonAsync(OperationRequest opReq)
		{
			var r = await PostAsync(opReq);
			if (r.Item1 != null)
			{
				return new Response<JsonDocument>(null, r.Item1);
			}

			// Item1 is null here, so Item2 is the non-null body checked in PostAsync; its UTF-8
			// bytes are parsed into the JsonDocument.
			return new Response<JsonDocument>(
				await JsonSerializer
					.DeserializeAsync<JsonDocument>(new MemoryStream(Encoding.UTF8.GetBytes(r.Item2)))
					.AsTask()
					.AsUniTask(true),
				null);
		}
	}

	// Tiny adapter that turns an IUniTaskAsyncEnumerable<T> into IAsyncEnumerable<T>
	internal class UnityHttpResponse : TransientObject, IAsyncEnumerable<Response<JsonDocument>>
	{
		private readonly IUniTaskAsyncEnumerable<Response<JsonDocument>> _uniTaskAsync;
		private readonly UniTaskAsyncEnumerableToAsyncEnumerable<Response<JsonDocument>> _enumerable;

		public UnityHttpResponse(IZContext context,
			IUniTaskAsyncEnumerable<Response<JsonDocument>> uniTaskAsync)
			: base(context)
		{
			_uniTaskAsync = uniTaskAsync;
			// The adapter is built once, and each GetAsyncEnumerator call delegates to it with the
			// caller's token.
			_enumerable = new UniTaskAsyncEnumerableToAsyncEnumerable<Response<JsonDocument>>(uniTaskAsync);
		}

		public IAsyncEnumerator<Response<JsonDocument>> GetAsyncEnumerator(
			CancellationToken cancellationToken = default)
		{
			return _enumerable.GetAsyncEnumerator(cancellationToken);
		}
	}
}
