/*
 * Holds an upload's status and result URL for binding, and turns the single Status value into
 * three Visibility properties so that only the panel matching the current status is Visible.
 * Setting Status raises change events for those three derived properties, not for Status itself,
 * and it raises them on every assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;

namespace Mitalia.WindowViews.UploadWindowClasses;


public enum UploadStatus
{
    UPLOADING,
    ERROR,
    DONE
}

public class UploadModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    private UploadStatus _Status;
    public UploadStatus Status
    {
        get { return _Status; }
        set
        {
            _Status = value;
            // These are raised even when the value does not change, so bindings re-read all three
            // visibilities on each assignment.
            OnPropertyChanged(nameof(VisibleUploading));
            OnPropertyChanged(nameof(VisibleError));
            OnPropertyChanged(nameof(VisibleDone));
        }
    }

    public UploadModel()
    {
        // Assigned through the setter, but no handler can be attached yet, so these events reach
        // no one.
        Status = UploadStatus.UPLOADING;
    }


    private string _SuccessUrl;
    public string SuccessUrl
    {
        get => _SuccessUrl;
        set
        {
            _SuccessUrl = value;
            OnPropertyChanged(nameof(SuccessUrl));

        }
    }

    /// <summary>
    /// For example, with Status ERROR this returns Collapsed, VisibleError returns Visible, and
    /// VisibleDone returns Collapsed.
    /// </summary>
    public Visibility VisibleUploading
    {
        get
        {
            if (Status != UploadStatus.UPLOADING)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public Visibility VisibleError
    {
        get
        {
            if (Status != UploadStatus.ERROR)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public Visibility VisibleDone
    {
        get
        {
            if (Status != UploadStatus.DONE)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }
    }

    public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // PropertyChanged is null while no handler is attached, and the null-conditional call then
        // skips the raise.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
