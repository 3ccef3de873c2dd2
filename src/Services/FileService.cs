/*
 * JSON persistence over the file system: Read deserializes a file if it is present, and Save
 * serializes content into a folder that it creates on demand.
 */
using System.Text;
using Mitalia.Contracts.Services;
using Newtonsoft.Json;

namespace Mitalia.Services;

/// <summary>
/// Reads and writes JSON files.
/// </summary>
public class FileService : IFileService
{
    public T? Read<T>(string folderPath, string fileName)
    {
        var path = Path.Combine(folderPath, fileName);
        if (File.Exists(path))
        {
            var json = File.ReadAllText(path);
            // Text that looks like a date stays text.
            return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        // A missing file yields default, null for reference types, rather than an exception.
        return default;
    }

    public void Save<T>(string folderPath, string fileName, T content)
    {
        // Creating the folder first keeps WriteAllText from failing on a new path.
        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);
        }

        var fileContent = JsonConvert.SerializeObject(content, Formatting.Indented);
        File.WriteAllText(Path.Combine(folderPath, fileName), fileContent, Encoding.UTF8);
    }
}
