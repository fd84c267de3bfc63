/*
 * Converts device structures into MiLog and MiUser records, singly or as lists, and stamps each
 * with the caller's series number. Card numbers become upper-case hex strings.
 */
using System;
using Symerix.Net.Engine;

namespace Symerix.Net
{
    using Database;

    public static class EntityExtensions
    {

        public static MiLog ToMiLog(this SyncLogStruct synclog, int series)
        {
            // TriggerTime puts 20 before the first element and formats each of the six elements
            // without padding, so 24, 3, 5, 9, 7, 1 gives "2024-3-5 9:7:1"; Trigger needs at least
            // six elements.
            MiLog milog = new MiLog()
            {
                CardNo = synclog.CardNo.BytesToHexString().ToUpper(),
                Series = series,
                TriggerTime = string.Format("20{0}-{1}-{2} {3}:{4}:{5}", synclog.Trigger[0], synclog.Trigger[1], synclog.Trigger[2], synclog.Trigger[3], synclog.Trigger[4], synclog.Trigger[5]),
                State = synclog.State

            };

            return milog;
        }

        /// <summary>
        /// Keeps the input order and applies the same series to every log.
        /// </summary>
        public static System.Collections.Generic.List<MiLog> ToMiLogs(this System.Collections.Generic.List<SyncLogStruct> synclogs, int series)
        {
            System.Collections.Generic.List<MiLog> milogs = new System.Collections.Generic.List<MiLog>();

            MiLog item = null;
            foreach (var value in synclogs)
            {

                item = value.ToMiLog(series);
                if (item != null)
                    milogs.Add(item);
            }

            return milogs;

        }


        public static MiUser ToMiUser(this UserQueryStruct user, int series, DateTime creationdate)
        {
            MiUser miuser = new MiUser()
            {
                CardNo = user.CardNo.BytesToHexString().ToUpper(),
                Address = "",
                CreationDate = creationdate
            };
            // Caption is set after the initializer because it reads CardNo: hex card 0A1B with
            // series 3 gives "0A1B-3".
            miuser.Caption = string.Format("{0}-{1}", miuser.CardNo, series);

            return miuser;
        }

        /// <summary>
        /// Follows the same pattern as ToMiLogs, and every user gets the same series and creation
        /// date.
        /// </summary>
        public static System.Collections.Generic.List<MiUser> ToMiUsers(this System.Collections.Generic.List<UserQueryStruct> users, int series, DateTime creationdate)
        {
            System.Collections.Generic.List<MiUser> milogs = new System.Collections.Generic.List<MiUser>();

            MiUser item = null;
            foreach (var value in users)
            {

                item = value.ToMiUser(series, creationdate);
                if (item != null)
                    milogs.Add(item);
            }

            return milogs;

        }
    }
}
