/*
 * Declares the delegate type for tap events, which takes a sender and event arguments.
 */
using System;

namespace QuareVex.Pages.CustomControls
{
    public delegate void TapHandler(object sender, EventArgs args);
}
