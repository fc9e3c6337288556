/*
 * Holds a file reference for upload (name, id, raw bytes and an upload mode) and checks that the
 * fields the chosen mode needs are set. Validate first rejects an UploadType that has no named
 * enum member, then runs per-mode checks. Raw has no case, so it passes without any field check.
 * Every failure throws the nested BinaryFileException with the same localized text id, which
 * differs only in the field name passed as its argument.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
public class BinaryFile
{
  public string FileName;
  public Guid FileId;
  public byte[] Content;
  public FileUploadType UploadType;

  public BinaryFile()
  {
  }

  public BinaryFile(string fileName, Guid fileId, byte[] content, FileUploadType uploadType)
  {
    this.FileName = fileName;
    this.FileId = fileId;
    this.Content = content;
    this.UploadType = uploadType;
  }

  public void Validate()
  {
    // Catches values cast from integers with no named member, such as (FileUploadType)7, which
    // would otherwise fall through the switch unchecked.
    if (!Enum.IsDefined(typeof(FileUploadType), UploadType))
      throw new BinaryFileException(LOC.TEXT(LOC.ID.BL_MODEL_EX_CONST_BINARY_NOT_ENUM, "UploadType"));
    switch (this.UploadType)
    {
      // None needs both a non-empty name and a non-empty id.
      case FileUploadType.None:
        if (string.IsNullOrEmpty(this.FileName))
          throw new BinaryFileException(LOC.TEXT(LOC.ID.BL_MODEL_EX_CONST_BINARY_NOT_ENUM, "FileName"));
        if (this.FileId == Guid.Empty)
          throw new BinaryFileException(LOC.TEXT(LOC.ID.BL_MODEL_EX_CONST_BINARY_NOT_ENUM, "FileId"));
        break;
      // FromFileName needs only the name; FileId and Content are not looked at.
      case FileUploadType.FromFileName:
        if (string.IsNullOrEmpty(this.FileName))
          throw new BinaryFileException(LOC.TEXT(LOC.ID.BL_MODEL_EX_CONST_BINARY_NOT_ENUM, "FileName"));
        break;
      // FromContent needs a name and at least one byte, so a zero-length array fails like null.
      case FileUploadType.FromContent:
        if (string.IsNullOrEmpty(this.FileName))
          throw new BinaryFileException(LOC.TEXT(LOC.ID.BL_MODEL_EX_CONST_BINARY_NOT_ENUM, "Filename"));
        if (Content == null || Content.Length == 0)
          throw new BinaryFileException(LOC.TEXT(LOC.ID.BL_MODEL_EX_CONST_BINARY_NOT_ENUM, "Content"));
        break;
    }
  }

  public class BinaryFileException : Exception
  {
    public BinaryFileException()
    {
    }

    public BinaryFileException(string message): base(message)
    {
    }

    public BinaryFileException(string message, Exception inner): base(message, inner)
    {
    }
  }

  public enum FileUploadType
  {
    None,
    FromFileName,
    FromContent,
    Raw,
  }

  /// <summary>
  /// True for the default Guid, which is what the parameterless constructor leaves behind.
  /// </summary>
  public bool IsFileIdEmpty
  {
    get
    {
      return FileId == Guid.Empty;
    }
  }
}
}
