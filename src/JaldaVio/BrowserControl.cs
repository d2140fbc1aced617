using System;
using System.Windows.Forms;
using Microsoft.Win32;

using ___codefort;

using JaldaVio.Styles;
using JaldaVio.Features;
using JaldaVio.DirectionsService.Results;
using JaldaVio.MatrixDistanceService;

namespace JaldaVio
{
    #region Asynchronous Invoke Delegates

    internal delegate IAsyncResult BeginInvokeDelegate(Delegate method, params object[] args);

    #endregion

    #region Enums

    public enum MapTypeIdOptions
    {
        Roadmap,
        Satellite,
        Hybrid,
        Terrain
    }

    #endregion
}
