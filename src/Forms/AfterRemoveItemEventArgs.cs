/*
 * Handler signature taking a sender and AfterRemoveItemEventArgs, marked serializable and
 * COM-visible.
 */
using System;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient.Forms
{
    [Serializable]
    [ComVisible(true)]
    public delegate void AfterRemoveItemHandler(object sender, AfterRemoveItemEventArgs e);
}
