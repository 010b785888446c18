/*
 * Exception that collects group submission failures and builds its message from their identifiers.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    public class XcsGroupSubmitFailureException : Exception
    {
        /// <summary>
        /// Uses an empty message and an empty failure list, so GroupSubmitFailures is not null
        /// after this constructor.
        /// </summary>
        public XcsGroupSubmitFailureException() : base(string.Empty)
        {
            GroupSubmitFailures = new List<GroupSubmitFailure>();
        }

        /// <summary>
        /// A null list throws NullReferenceException inside FormMessage before the base constructor
        /// runs; the list is stored, not copied.
        /// </summary>
        public XcsGroupSubmitFailureException(IList<GroupSubmitFailure> listFailures) : base(FormMessage(listFailures))
        {
            GroupSubmitFailures = listFailures;
        }

        public IList<GroupSubmitFailure> GroupSubmitFailures { get; }

        /// <summary>
        /// Joins non-blank identifiers with a comma and a space, in list order and untrimmed, and
        /// leaves error messages out. Example: identifiers "A", "  ", null and "B" give "A, B".
        /// </summary>
        private static string FormMessage(IList<GroupSubmitFailure> listFailures)
        {
            var message = new StringBuilder();
            for (var i = 0; i < listFailures.Count; i++)
            {
                var identifier = listFailures[i].Identifier;
                if (identifier == null || identifier.Trim().Length == 0)
                {
                    continue;
                }

                // not the first identifier written
                if (message.Length > 0)
                {
                    message.Append(", ");
                }

                message.Append(listFailures[i].Identifier ?? "");
            }
            return message.ToString();
        }

        public class GroupSubmitFailure
        {
            public string Identifier { get; set; }
            public string ErrorMessage { get; set; }
        }
    }
}
