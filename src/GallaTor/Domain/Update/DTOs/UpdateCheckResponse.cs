/*
 * Answer to an update check: whether an update is needed, where to fetch the updater and files,
 * and per-file instructions.
 */
using GallaTor.Update;
using System;
using System.Collections.Generic;

namespace GallaTor.Domain.Update.DTOs
{
    public sealed class UpdateCheckResponse
    {
        /// <summary>
        /// A freshly built response means no update is needed, with an empty token and no
        /// instructions.
        /// </summary>
        public UpdateCheckResponse()
        {
            NeedsUpdate = false;
            StartToken = string.Empty;
            Updates = null;
        }

        public bool NeedsUpdate { get; set; }
        /// <summary>
        /// The endpoint and executable values stay null until assigned.
        /// </summary>
        public string? UpdaterEndpoint { get; set; }
        public string? UpdaterExe { get; set; }
        public string? FilesEndpoint { get; set; }
        public string StartToken { get; set; }

        /// <summary>
        /// Null, not an empty sequence, until instructions are assigned.
        /// </summary>
        public IEnumerable<UpdateFileInstructionDto>? Updates { get; set; }
    }
    /// <summary>
    /// Immutable instruction applying one action to one file, usable as an IUpdateFileInstruction.
    /// </summary>
    public sealed record UpdateFileInstructionDto(
        UpdateAction Action,
        int FileId,
        string CheminRelatif,
        string NomFichier,
        string Extension) : IUpdateFileInstruction;

}
