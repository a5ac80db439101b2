/*
 * Handler signature taking a sender and AfterSelectedItemEventArgs, marked serializable and
 * COM-visible.
 */
using System;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient.Forms
{
    [Serializable]
    [ComVisible(true)]
    public delegate void AfterSelectedItemHandler(object sender, AfterSelectedItemEventArgs e);
}
