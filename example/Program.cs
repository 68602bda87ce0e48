using System;
using System.Collections.Generic;
using ImageUploaderControlLibrary;
using ImageUploaderControlLibrary.Stubs;

// Plays the host program's part: the .NET runtime would create the event providers for the control.
static class Program
{
    static void Main()
    {
        var control = new ControlStandIn(typeof(_IImageUploaderEvents), typeof(_IThumbnailEvents));
        var uploader = new _IImageUploaderEvents_EventProvider(control);
        var thumbnail = new _IThumbnailEvents_EventProvider(control);

        _IImageUploaderEvents_ProgressEventHandler progress = (status, progressValue, max, value, text) =>
            Console.WriteLine("Progress: {0} {1}/{2} {3} ({4})", status, value, max, progressValue, text);
        _IImageUploaderEvents_BeforeUploadEventHandler beforeUpload = () => { Console.WriteLine("BeforeUpload: answering 1"); return 1; };
        _IImageUploaderEvents_AfterUploadEventHandler afterUpload = response => Console.WriteLine("AfterUpload: " + response);
        _IImageUploaderEvents_ErrorEventHandler error = (code, http, page, info) =>
            Console.WriteLine("Error: {0} HTTP {1} {2} {3}", code, http, page, info);
        _IThumbnailEvents_ClickEventHandler click = () => Console.WriteLine("Thumbnail Click");
        uploader.add_Progress(progress);
        uploader.add_BeforeUpload(beforeUpload);
        uploader.add_AfterUpload(afterUpload);
        uploader.add_Error(error);
        thumbnail.add_Click(click);

        control.Raise<_IThumbnailEvents>(sink => sink.Click());
        var answers = new List<int>();
        // Each of the four uploader sinks answers, but only the sink holding beforeUpload returns
        // 1, so the printed list holds one 1 among zeros.
        control.Raise<_IImageUploaderEvents>(sink => answers.Add(sink.BeforeUpload()));
        Console.WriteLine("BeforeUpload handed back, one value per sink: " + string.Join(", ", answers));
        // Arguments reach the handler in order, so this prints "Progress: Uploading 1/2 50
        // (photo.jpg)".
        control.Raise<_IImageUploaderEvents>(sink => sink.Progress("Uploading", 50, 2, 1, "photo.jpg"));
        control.Raise<_IImageUploaderEvents>(sink => sink.Error(5, 500, "error.html", "server failed"));
        control.Raise<_IImageUploaderEvents>(sink => sink.AfterUpload("done"));

        uploader.remove_Progress(progress);
        uploader.remove_BeforeUpload(beforeUpload);
        uploader.remove_AfterUpload(afterUpload);
        uploader.remove_Error(error);
        thumbnail.remove_Click(click);
        uploader.Dispose();
        thumbnail.Dispose();
        // Expected to print 0 once every handler has been removed and both providers have been
        // disposed.
        Console.WriteLine("sinks left: " + (control.Advised<_IImageUploaderEvents>() + control.Advised<_IThumbnailEvents>()));
    }
}
