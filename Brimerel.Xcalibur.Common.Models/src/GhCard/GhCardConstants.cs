/*
 * Shared identifiers: a pipe name string, left and right card ids "1" and "2", and a fixed request
 * Guid.
 */
using System;

namespace Brimerel.Xcalibur.Common.Models.GhCard
{
    public class GhCardConstants
    {
        public const string GhCardPipeName = "GhCardEventsPipeName";
        public const string LeftGhCardId = "1";
        public const string RightGhCardId = "2";
        public static readonly Guid XcaliburRequestId = new Guid("1E2A5316-06F0-406C-97C8-1FC085D70375");
    }
}
