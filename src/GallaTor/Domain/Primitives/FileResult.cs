/*
 * Mutable description of a file to return to a caller.
 */
using System;

namespace GallaTor.Domain.Primitives;

public sealed class FileResult
{
  public string? Path { get; set; }
  public string? ContentType { get; set; }
  public string? FileDownloadName { get; set; }
  public DateTimeOffset? LastModified { get; set; }
  /// <summary>
  /// Defaults to false, so range requests stay off unless set.
  /// </summary>
  public bool EnableRangeProcessing { get; set; }
}
