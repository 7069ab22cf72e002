// Stand-in for the IZ framework's log records: a logged event and an error as they are sent to the api.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;

namespace IZ.Core.Observability.Logging;

public class LogEntry : TransientObject {
  public string ClientId { get; set; }

  public string UserId { get; set; }

  public string Level { get; set; }

  public string Message { get; set; }

  public string Exception { get; set; }

  public string Properties { get; set; }

  public string FileName { get; set; }

  public int LineNumber { get; set; }

  public ulong ByteSize { get; set; }

  public DateTime LoggedAt { get; set; }

  public LogEntry() { }

  public LogEntry(IZContext context) : base(context) { }
}

public class ZError : TransientObject {
  public string Name { get; set; }

  public string Message { get; set; }

  public List<string> StackTrace { get; set; }

  public ZError InnerException { get; set; }

  public IDictionary Data { get; private set; }

  public ZError() { }

  public ZError(IZContext context, Exception ex) : base(context) {
    Name = ex.GetType().Name;
    Message = ex.Message;
    StackTrace = ex.StackTrace?.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList() ?? new List<string>();
    Data = ex.Data;
    if (ex.InnerException != null) InnerException = new ZError(context, ex.InnerException);
  }
}
