/*
 * Declares an internal delegate type shaped like Control.BeginInvoke, and a public enum of four
 * map type choices.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using ___codefort;

using JaldaVio.Styles;
using JaldaVio.Features;
using JaldaVio.DirectionsService.Results;

namespace JaldaVio
{
    #region Asynchronous Invoke Delegates

    /// <summary>
    /// The signature matches Control.BeginInvoke(Delegate, params object[]), so that method can be
    /// bound to it.
    /// </summary>
    internal delegate IAsyncResult BeginInvokeDelegate(Delegate method, params object[] args);

    #endregion

    #region Enums

    public enum MapTypeIdOption
    {
        Roadmap,
        Satellite,
        Hybrid,
        Terrain
    }

    #endregion
}
