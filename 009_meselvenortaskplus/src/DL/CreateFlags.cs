using System;

namespace me.selvenor.taskplus.DL
{
	[Flags]
	public enum CreateFlags {
		None       = 0x000,

		ImplicitPK    = 0x001, // primary key on column named "Id"
		ImplicitIndex = 0x002, // index on foreign key columns

		/// <summary>
		/// Equals ImplicitPK | ImplicitIndex, that is 0x001 | 0x002 = 0x003.
		/// </summary>
		AllImplicit = 0x003, // do both above

		AutoIncPK	= 0x004 // force autoincrement pk
	}

    [Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly = 1,
        ReadWrite = 2,
        Create = 4,
        NoMutex = 0x8000,
        FullMutex = 0x10000,
        SharedCache = 0x20000,
        PrivateCache = 0x40000,
        ProtectionComplete = 0x00100000,
        ProtectionCompleteUnlessOpen = 0x00200000,
        /// <summary>
        /// The Protection values form one field rather than independent bits: 0x300000 equals
        /// 0x100000 | 0x200000. Combine only one of them.
        /// </summary>
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
        ProtectionNone = 0x00400000
    }
}
