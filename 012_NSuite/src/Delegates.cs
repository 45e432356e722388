/*
 * Declares the callback signatures shared across the NSuite namespace. They cover node mouse
 * actions, note and task detail changes, quick-add text input, word and linkman selection, and
 * skin-form rendering hooks. Every delegate returns void, so a subscriber hands back results only
 * through the objects it receives.
 */
using System;
using System.Collections.Generic;

namespace NSuite
{
    /// <summary>
    /// Passes the edited NoteItemJ itself rather than an event-args wrapper, unlike the node
    /// delegates below.
    /// </summary>
    public delegate void ModifiedItemHandle(NoteItemJ modifiedItem);

    public delegate void NodeItemDeleteClick(NodeMouseEventArgs e);

    public delegate void NodeItemOpenClick(NodeMouseEventArgs e);

    public delegate void NodeMouseClick(NodeMouseEventArgs e);

    public delegate void NodeMouseDoubleClick(NodeMouseEventArgs e);

    public delegate void NodeSelectedIndexChanged(EventArgs e);

    public delegate void NodeSelectedValueChanged(EventArgs e);

    public delegate void NoteItemDetailChanged(ItemDetailEventArgs e);

    public delegate void NoteItemFormEventHander(NoteItemEventArgs e);

    public delegate void QuickAddHandle(string content);

    public delegate void SelectedHanlder(object sender, IList<CLinkMan> manList);

    public delegate void SelectedWordHandler(string word);

    /// <summary>
    /// The four SkinForm handlers follow the usual (sender, args) event shape, each with its own
    /// args type for background, border, caption and control box.
    /// </summary>
    public delegate void SkinFormBackgroundRenderEventHandler(object sender, SkinFormBackgroundRenderEventArgs e);

    public delegate void SkinFormBorderRenderEventHandler(object sender, SkinFormBorderRenderEventArgs e);

    public delegate void SkinFormCaptionRenderEventHandler(object sender, SkinFormCaptionRenderEventArgs e);

    public delegate void SkinFormControlBoxRenderEventHandler(object sender, SkinFormControlBoxRenderEventArgs e);

    public delegate void TaskItemDetailChanged(ItemDetailEventArgs e);
}
