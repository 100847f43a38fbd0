/*
 * Declares a callback-based signature for reporting progress toward an id.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
