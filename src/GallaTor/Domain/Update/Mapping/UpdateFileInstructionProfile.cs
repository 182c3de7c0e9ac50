/*
 * Turns UpdateFileInstruction values into UpdateFileInstructionDto records that carry the action
 * and the target file's id, path, name and extension. Only this direction is supported.
 */
using GallaTor.Domain.Update.DTOs;
using GallaTor.Mapping;
using GallaTor.Update;

namespace GallaTor.Domain.Update.Mapping;

public sealed class UpdateFileInstructionProfile : MappingProfile<UpdateFileInstruction, UpdateFileInstructionDto>
{
    public UpdateFileInstructionProfile() : base(ProfileMode.ReadOnly) { }

    protected override UpdateFileInstructionDto InternalMap(UpdateFileInstruction src)
        => new(Action: src.Action,
               FileId: src.FileId,
               CheminRelatif: src.CheminRelatif,
               NomFichier: src.NomFichier,
               Extension: src.Extension);

    /// <summary>
    /// Any attempt to map a DTO back throws NotSupportedException.
    /// </summary>
    protected override UpdateFileInstruction InternalMapBack(UpdateFileInstructionDto src) => throw new NotSupportedException();
}
