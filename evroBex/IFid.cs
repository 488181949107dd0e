/*
 * Declares two operations on a MetierDebit and an event whose handlers receive AddVenteEventArgs.
 */
using ralrifen_Clients;

namespace evroBex
{
    public interface IFid
    {
        void AddFidelite(MetierDebit MetierDebit);
        /// <summary>
        /// MontantDeb and QteDeb are ref, so callers must pass assigned variables, and
        /// implementations may change them.
        /// </summary>
        void CalculTotalCarte(MetierDebit MetierDebit, ref decimal MontantDeb, ref int QteDeb,
                              TOptionCarte OptionCarte);
        event System.EventHandler<AddVenteEventArgs> EvAddVente;
    }
}
