using System;

namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    ///   What the program listens for from the mail client (GetScanReceiveMode): None, or one kind of
    ///   item to push; Email and EmailCache may add AllAccounts (every account, not only the default
    ///   one) and DeletedItems (the deleted e-mail too). EmailCache asks for the e-mail cache file to be
    ///   written anew: one line per item of the client, its entry id, a tab and its text.
    /// </summary>
    [Flags]
    public enum ScanReceiveModes
    {
        None = 0,
        Contacts = 1,
        GlobalAddressList = 2,
        Calendar = 3,
        Tasks = 4,
        Notes = 5,
        Email = 6,
        EmailCache = 7,
        AllAccounts = 0x100,
        DeletedItems = 0x200
    }
}
