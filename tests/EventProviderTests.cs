using System.Collections.Generic;
using System.Runtime.InteropServices;
using ImageUploaderControlLibrary;
using ImageUploaderControlLibrary.Stubs;
using Xunit;

public class EventProviderTests
{
    [Fact]
    public void ThumbnailHandlersReceiveEventsAndReconnectAfterTheLastRemove()
    {
        var control = new ControlStandIn(typeof(_IThumbnailEvents));
        var provider = new _IThumbnailEvents_EventProvider(control);
        var seen = new List<string>();
        _IThumbnailEvents_InitCompleteEventHandler init = () => seen.Add("init");
        _IThumbnailEvents_ClickEventHandler click = () => seen.Add("click");
        provider.add_InitComplete(init);
        provider.add_Click(click);
        control.Raise<_IThumbnailEvents>(s => s.InitComplete());
        control.Raise<_IThumbnailEvents>(s => s.Click());
        Assert.Equal(new[] { "init", "click" }, seen);

        provider.remove_InitComplete(init);
        // One sink remains, so each delegate is advised separately rather than sharing one sink
        // for the interface.
        Assert.Equal(1, control.Advised<_IThumbnailEvents>());
        // InitComplete now reaches only a sink with no InitComplete handler, so nothing is
        // recorded and only the click appears.
        control.Raise<_IThumbnailEvents>(s => s.InitComplete());
        control.Raise<_IThumbnailEvents>(s => s.Click());
        Assert.Equal(new[] { "init", "click", "click" }, seen);

        provider.remove_Click(click);
        Assert.Equal(0, control.Advised<_IThumbnailEvents>());
        provider.add_Click(click);
        // One lookup comes from the first add and one from this add, because the last remove
        // dropped the connection.
        Assert.Equal(2, control.Lookups<_IThumbnailEvents>());
    }

    [Fact]
    public void FolderPickerInitCompleteReachesItsHandler()
    {
        var control = new ControlStandIn(typeof(_IShellComboBoxEvents));
        var provider = new _IShellComboBoxEvents_EventProvider(control);
        int calls = 0;
        _IShellComboBoxEvents_InitCompleteEventHandler handler = () => calls++;
        provider.add_InitComplete(handler);
        control.Raise<_IShellComboBoxEvents>(s => s.InitComplete());
        provider.remove_InitComplete(handler);
        // This is raised after the removal, with no sink advised, so calls stays at 1.
        control.Raise<_IShellComboBoxEvents>(s => s.InitComplete());
        Assert.Equal(1, calls);
        Assert.Equal(0, control.Advised<_IShellComboBoxEvents>());
        provider.add_InitComplete(handler);
        Assert.Equal(2, control.Lookups<_IShellComboBoxEvents>());
    }

    [Fact]
    public void UploadPaneInitCompleteReachesItsHandler()
    {
        var control = new ControlStandIn(typeof(_IUploadPaneEvents));
        var provider = new _IUploadPaneEvents_EventProvider(control);
        int calls = 0;
        _IUploadPaneEvents_InitCompleteEventHandler handler = () => calls++;
        provider.add_InitComplete(handler);
        control.Raise<_IUploadPaneEvents>(s => s.InitComplete());
        provider.remove_InitComplete(handler);
        control.Raise<_IUploadPaneEvents>(s => s.InitComplete());
        Assert.Equal(1, calls);
        Assert.Equal(0, control.Advised<_IUploadPaneEvents>());
        provider.add_InitComplete(handler);
        Assert.Equal(2, control.Lookups<_IUploadPaneEvents>());
    }

    [Fact]
    public void DisposeUnadvisesEverySinkAndReleasesTheConnection()
    {
        var control = new ControlStandIn(typeof(_IThumbnailEvents), typeof(_IShellComboBoxEvents), typeof(_IUploadPaneEvents), typeof(_IImageUploaderEvents));
        var thumbnail = new _IThumbnailEvents_EventProvider(control);
        thumbnail.add_InitComplete(() => { });
        thumbnail.add_Click(() => { });
        var shell = new _IShellComboBoxEvents_EventProvider(control);
        shell.add_InitComplete(() => { });
        var pane = new _IUploadPaneEvents_EventProvider(control);
        pane.add_InitComplete(() => { });
        var uploader = new _IImageUploaderEvents_EventProvider(control);
        uploader.add_Error((code, http, page, info) => { });
        uploader.add_AfterUpload(response => { });

        thumbnail.Dispose();
        shell.Dispose();
        pane.Dispose();
        uploader.Dispose();
        new _IUploadItemEvents_EventProvider(control).Dispose();
        new _IUploadItemsEvents_EventProvider(control).Dispose();
        Assert.Equal(0, control.Advised<_IThumbnailEvents>());
        Assert.Equal(0, control.Advised<_IShellComboBoxEvents>());
        Assert.Equal(0, control.Advised<_IUploadPaneEvents>());
        Assert.Equal(0, control.Advised<_IImageUploaderEvents>());

        thumbnail.add_Click(() => { });
        // A disposed provider still accepts handlers and connects again, which gives the second
        // lookup.
        Assert.Equal(2, control.Lookups<_IThumbnailEvents>());
    }

    [Fact]
    public void ImageUploaderEventsReachTheirHandlersAndReturnValuesGoBack()
    {
        var control = new ControlStandIn(typeof(_IImageUploaderEvents));
        var provider = new _IImageUploaderEvents_EventProvider(control);
        var seen = new List<string>();
        _IImageUploaderEvents_ProgressEventHandler progress = (status, progressValue, max, value, text) => seen.Add(string.Join(",", status, progressValue, max, value, text));
        _IImageUploaderEvents_ErrorEventHandler error = (code, http, page, info) => seen.Add(string.Join(",", code, http, page, info));
        _IImageUploaderEvents_AfterPostEventHandler afterPost = (file, response) => seen.Add(file + "," + response);
        _IImageUploaderEvents_BeforeUploadEventHandler beforeUpload = () => 7;
        provider.add_Progress(progress);
        provider.add_Error(error);
        provider.add_AfterPost(afterPost);
        provider.add_BeforeUpload(beforeUpload);

        control.Raise<_IImageUploaderEvents>(s => s.Progress("upload", 1, 10, 4, "4 of 10"));
        control.Raise<_IImageUploaderEvents>(s => s.Error(3, 404, "page", "info"));
        control.Raise<_IImageUploaderEvents>(s => s.AfterPost("a.jpg", "ok"));
        var returned = new List<int>();
        // Four sinks answer in advise order (progress, error, afterPost, beforeUpload); only the
        // last has a BeforeUpload handler and returns 7, while the rest return 0.
        control.Raise<_IImageUploaderEvents>(s => returned.Add(s.BeforeUpload()));
        // No sink has a BeforePackageUpload handler, so all four return 0, making eight values in
        // all.
        control.Raise<_IImageUploaderEvents>(s => returned.Add(s.BeforePackageUpload()));
        Assert.Equal(new[] { "upload,1,10,4,4 of 10", "3,404,page,info", "a.jpg,ok" }, seen);
        Assert.Equal(new[] { 0, 0, 0, 7, 0, 0, 0, 0 }, returned);

        provider.remove_Progress(progress);
        provider.remove_Error(error);
        provider.remove_AfterPost(afterPost);
        provider.remove_BeforeUpload(beforeUpload);
        Assert.Equal(0, control.Advised<_IImageUploaderEvents>());
        provider.add_AfterPost(afterPost);
        Assert.Equal(2, control.Lookups<_IImageUploaderEvents>());
    }

    [Fact]
    public void MissingConnectionPointThrowsOnAddAndTheNextAddLooksAgain()
    {
        var control = new ControlStandIn();
        var provider = new _IThumbnailEvents_EventProvider(control);
        _IThumbnailEvents_ClickEventHandler click = () => { };
        var thrown = Assert.Throws<COMException>(() => provider.add_Click(click));
        Assert.Equal(unchecked((int)0x80040200), thrown.ErrorCode);
        // Removing the handler whose add failed is accepted quietly.
        provider.remove_Click(click);
        Assert.Throws<COMException>(() => provider.add_Click(click));
        // The failed lookup is not remembered: each add tries again, which gives two lookups.
        Assert.Equal(2, control.Lookups<_IThumbnailEvents>());
    }

    [Fact]
    public void RemoveTakesOnlyOneSinkOfAnAddedDelegateAndIgnoresOthers()
    {
        var control = new ControlStandIn(typeof(_IThumbnailEvents));
        var provider = new _IThumbnailEvents_EventProvider(control);
        _IThumbnailEvents_ClickEventHandler click = () => { };
        // Removing before any add does not look up the connection point, as the final count of 1
        // shows.
        provider.remove_Click(click);
        provider.add_Click(click);
        // The same delegate added twice gets two sinks.
        provider.add_Click(click);
        // A new lambda is a different delegate, so it matches no sink; removing an InitComplete
        // handler that was never added is also ignored.
        provider.remove_Click(() => { });
        provider.remove_InitComplete(() => { });
        Assert.Equal(2, control.Advised<_IThumbnailEvents>());
        // Each remove takes away one sink of the twice-added delegate.
        provider.remove_Click(click);
        Assert.Equal(1, control.Advised<_IThumbnailEvents>());
        provider.remove_Click(click);
        Assert.Equal(0, control.Advised<_IThumbnailEvents>());
        // Only the first add looked up the connection; the second add reused it.
        Assert.Equal(1, control.Lookups<_IThumbnailEvents>());
    }
}
