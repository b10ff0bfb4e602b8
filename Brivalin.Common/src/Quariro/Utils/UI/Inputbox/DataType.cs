/*
 * Forty-one value kinds. They start with Normal and Null, then TYPEOFINSTR, TYPEOFINSTRGROUP and
 * the Instrument entries, then reference kinds such as Counterparty, Folder, Pair, Currency,
 * Client, Broker and Account. No explicit numbers are set, so each value's integer is its
 * position, and inserting one mid-list renumbers every later value.
 */
namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public enum DataType
    {
        Normal,
        Null,
        TYPEOFINSTR,
        TYPEOFINSTRGROUP,
        Instrument_FWD,
        Instrument_SPOT,
        Instrument_FXSWAP,
        Instrument_FXOPTIONS,
        Instrument_STRUCTURE,
        Instrument_BONDS,
        Instrument_LD,
        Instrument_REPO,
        Instrument_FUTURES,
        Insturment_OPTIONS,
        Instrument_SWAP,
        Instrument,
        Instrument_CommodityForward,
        Instrument_CommodityOption,
        Instrument_GoldSpot,
        Instrument_STD,
        Counterparty,
        Folder,
        Pair,
        Currency,
        Bonds,
        Markets,
        TimeBand,
        Futures,
        Options,
        FuturesCode,
        OptionsCode,
        Client,
        ClientIsNotLocked,
        Broker,
        GALVEFENUser,
        Intermediate,
        Token,
        Event,
        Account,
        GAccount,
        IntroducingBrokers,
    }
}
