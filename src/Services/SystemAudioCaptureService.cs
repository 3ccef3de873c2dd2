/*
 * Records audio from the default media capture device into a temporary M4A file through a Windows
 * AudioGraph. InitializeAsync must succeed first, building the graph and its device input node.
 * StartRecordingAsync then creates the temp file and a file output node, wires input to output and
 * starts the graph. Pause and resume detach and reattach that single connection while the graph
 * keeps running. StopRecordingAsync finalizes and hands back the file, then tears everything down,
 * so InitializeAsync must run again before another recording; one lock guards the flags and the
 * release of the shared references.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Media.Audio;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Windows.Storage;

namespace Mitalia.Services
{
    internal class SystemAudioCaptureService : IDisposable
    {
        private AudioGraph? _audioGraph;
        private AudioDeviceInputNode? _deviceInputNode;
        private AudioFileOutputNode? _fileOutputNode;
        private StorageFile? _tempAudioFile;
        /// <summary>
        /// Both flags are read and written only inside _lock, and _isPaused only matters while
        /// _isRecording is true.
        /// </summary>
        private bool _isRecording;
        private bool _isPaused;
        private readonly object _lock = new();

        public SystemAudioCaptureService()
        {
        }

        /// <summary>
        /// Reports failure as false instead of throwing, and after any failure CleanupAsync has
        /// already released whatever was created.
        /// </summary>
        public async Task<bool> InitializeAsync()
        {
            try
            {
                // Create audio graph for media rendering
                var settings = new AudioGraphSettings(Windows.Media.Render.AudioRenderCategory.Media);
                var graphResult = await AudioGraph.CreateAsync(settings);
                if (graphResult.Status != AudioGraphCreationStatus.Success)
                    return false;

                // Stored before the input node is requested, so the failure branch below can still
                // find and dispose the graph.
                _audioGraph = graphResult.Graph;

                // Create device input node using the default media device
                var devNodeResult = await _audioGraph.CreateDeviceInputNodeAsync(MediaCategory.Media);
                if (devNodeResult.Status != AudioDeviceNodeCreationStatus.Success)
                {
                    await CleanupAsync();
                    return false;
                }

                _deviceInputNode = devNodeResult.DeviceInputNode;

                return true;
            }
            catch (Exception)
            {
                await CleanupAsync();
                return false;
            }
        }

        /// <summary>
        /// Returns false unless InitializeAsync has left a graph and input node in place and no
        /// recording is running.
        /// </summary>
        public async Task<bool> StartRecordingAsync()
        {
            try
            {
                lock (_lock)
                {
                    if (_isRecording || _audioGraph == null || _deviceInputNode == null)
                        return false;
                }

                // Create temp file for audio output
                _tempAudioFile = await CreateTempAudioFileAsync();

                // Create encoding profile for M4A (AAC) with medium quality
                var profile = MediaEncodingProfile.CreateM4a(AudioEncodingQuality.Medium);

                // Create file output node
                var fileOutputResult = await _audioGraph.CreateFileOutputNodeAsync(_tempAudioFile, profile);
                // This failure path deletes the new temp file and disposes the graph and input
                // node too, so a retry needs InitializeAsync again.
                if (fileOutputResult.Status != AudioFileNodeCreationStatus.Success)
                {
                    await CleanupAsync();
                    return false;
                }

                _fileOutputNode = fileOutputResult.FileOutputNode;

                // Connect device input to file output
                _deviceInputNode.AddOutgoingConnection(_fileOutputNode);

                // Start the graph
                _audioGraph.Start();

                // The flags are set only after the output node exists and the graph runs, so pause
                // and resume never act on a half-built chain.
                lock (_lock)
                {
                    _isRecording = true;
                    _isPaused = false;
                }

                return true;
            }
            catch (Exception)
            {
                await CleanupAsync();
                return false;
            }
        }

        /// <summary>
        /// Pausing removes the input-to-output edge while the graph keeps running, so no samples
        /// reach the file until ResumeRecording re-adds it. It does nothing when not recording or
        /// already paused.
        /// </summary>
        public void PauseRecording()
        {
            lock (_lock)
            {
                if (!_isRecording || _isPaused) return;
                _isPaused = true;
            }

            try
            {
                // Remove connection to pause writing
                _deviceInputNode?.RemoveOutgoingConnection(_fileOutputNode!);
            }
            catch (Exception)
            {
                // ignore pause errors
            }
        }

        /// <summary>
        /// Mirrors PauseRecording and acts only when a recording is running and currently paused.
        /// </summary>
        public void ResumeRecording()
        {
            lock (_lock)
            {
                if (!_isRecording || !_isPaused) return;
                _isPaused = false;
            }

            try
            {
                // Re-add connection to resume writing
                _deviceInputNode?.AddOutgoingConnection(_fileOutputNode!);
            }
            catch (Exception)
            {
                // ignore resume errors
            }
        }

        /// <summary>
        /// Returns null when nothing is recording or any step throws; in the throwing case the
        /// partial file is deleted. On success the returned file is left on disk for the caller.
        /// </summary>
        public async Task<StorageFile?> StopRecordingAsync()
        {
            try
            {
                lock (_lock)
                {
                    if (!_isRecording) return null;
                    _isRecording = false;
                    _isPaused = false;
                }

                _audioGraph?.Stop();

                // Finalize the file
                if (_fileOutputNode != null)
                {
                    // Runs after the graph has stopped, so no further samples arrive while the
                    // encoded file is completed.
                    await _fileOutputNode.FinalizeAsync();
                }

                // Captured first because CleanupAsync clears _tempAudioFile.
                var resultFile = _tempAudioFile;

                // Passing false keeps the finished recording on disk while releasing the graph and
                // nodes.
                await CleanupAsync(false);

                return resultFile;
            }
            catch (Exception)
            {
                await CleanupAsync();
                return null;
            }
        }

        /// <summary>
        /// Names the file with a local yyyyMMdd_HHmmss stamp. In the app temp folder,
        /// GenerateUniqueName adds a suffix when two recordings start in the same second.
        /// </summary>
        private static async Task<StorageFile> CreateTempAudioFileAsync()
        {
            try
            {
                // Prefer app-managed TemporaryFolder for packaged apps
                var temp = Windows.Storage.ApplicationData.Current.TemporaryFolder;
                var fileName = $"mitalia_audio_{DateTime.Now:yyyyMMdd_HHmmss}.m4a";
                return await temp.CreateFileAsync(fileName, CreationCollisionOption.GenerateUniqueName);
            }
            catch (InvalidOperationException)
            {
                // Fallback to System.IO path in temp folder
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"mitalia_audio_{DateTime.Now:yyyyMMdd_HHmmss}.m4a");
                // File.Create makes an empty file and closes it at once so the StorageFile lookup
                // can open it. Unlike the branch above, a same-second name overwrites an existing
                // file here.
                using (File.Create(path)) { }
                return await StorageFile.GetFileFromPathAsync(path);
            }
        }

        /// <summary>
        /// Safe to call repeatedly: after the first call every field is null, so later calls find
        /// nothing to release. deleteFile is true on the error paths, which discards a partial
        /// recording.
        /// </summary>
        private async Task CleanupAsync(bool deleteFile = true)
        {
            AudioFileOutputNode? localOutput;
            AudioDeviceInputNode? localInput;
            AudioGraph? localGraph;
            StorageFile? localTemp;

            // Fields are moved into locals and nulled under the lock, so other calls see the
            // service as empty before the slow release work begins.
            lock (_lock)
            {
                localOutput = _fileOutputNode;
                localInput = _deviceInputNode;
                localGraph = _audioGraph;
                localTemp = _tempAudioFile;

                _fileOutputNode = null;
                _deviceInputNode = null;
                _audioGraph = null;
                _tempAudioFile = null;
                _isRecording = false;
                _isPaused = false;
            }

            // Stop graph if still running
            try { localGraph?.Stop(); } catch { }

            // Detach connections safely (only if still present)
            SafeDetachConnection(localInput, localOutput);

            // Dispose nodes and graph (synchronous API)
            try { localOutput?.Dispose(); } catch (ObjectDisposedException) { }
            // Release order is output node, input node, then graph, after the graph is stopped and
            // the edge is detached.
            try { localInput?.Dispose(); } catch (ObjectDisposedException) { }
            try { localGraph?.Dispose(); } catch (ObjectDisposedException) { }

            if (deleteFile && localTemp != null)
            {
                try
                {
                    await localTemp.DeleteAsync();
                }
                catch
                {
                    // ignore deletion errors
                }
            }
        }

        // Safely removes the outgoing connection if it exists, but doesn't throw
        private static void SafeDetachConnection(AudioDeviceInputNode? source, AudioFileOutputNode? destination)
        {
            // Looks for the edge by reference before removing it, because while paused the edge is
            // already gone. If enumeration fails, the edge is assumed present and removal is tried
            // anyway.
            try
            {
                if (source == null || destination == null)
                    return;

                bool connectionExists = false;
                try
                {
                    foreach (var conn in source.OutgoingConnections)
                    {
                        if (ReferenceEquals(conn.Destination, destination))
                        {
                            connectionExists = true;
                            break;
                        }
                    }
                }
                catch
                {
                    // If enumeration fails for any reason, attempt removal anyway
                    connectionExists = true;
                }

                if (connectionExists)
                {
                    try
                    {
                        source.RemoveOutgoingConnection(destination);
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        // Operation invalid in current state
                        // Safe to ignore on shutdown
                    }
                    catch (ObjectDisposedException)
                    {
                        // Node already disposed; ignore
                    }
                }
            }
            catch
            {
                // swallow any unexpected errors during detach
            }
        }

        /// <summary>
        /// Unlike CleanupAsync, it takes no lock, does not stop the graph or detach the edge,
        /// leaves the flags unchanged, and keeps the temp file.
        /// </summary>
        public void Dispose()
        {
            var localOutput = _fileOutputNode;
            _fileOutputNode = null;

            var localInput = _deviceInputNode;
            _deviceInputNode = null;

            var localGraph = _audioGraph;
            _audioGraph = null;

            try { localOutput?.Dispose(); } catch (ObjectDisposedException) { }
            try { localInput?.Dispose(); } catch (ObjectDisposedException) { }
            try { localGraph?.Dispose(); } catch (ObjectDisposedException) { }
        }
    }
}
