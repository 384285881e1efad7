using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email.Events
{
    /// <summary>
    /// <para xml:lang="en">The event argument of the event 'SendEmail'.</para>
    /// <para xml:lang="pt">Argumentos dos eventos do evento 'SendEmail'.</para>
    /// </summary>
    public class SendEmailArgs
    {
        /// <summary>
        /// Starts with an empty list so handlers can read BusinessPartners without a null check.
        /// </summary>
        public SendEmailArgs()
        {
            BusinessPartners = new List<IBusinessPartner>();
        }

        /// <summary>
        /// Internal, so only this assembly fills the list; subscribers read it through the public
        /// getter.
        /// </summary>
        internal void AddBusinessPartner(IBusinessPartner businessPartner)
        {
            BusinessPartners.Add(businessPartner);
        }

        /// <summary>
        /// <para xml:lang="en">Cancel the process.</para>
        /// <para xml:lang="pt">Abortar o processamento ou não.</para>
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// <para xml:lang="en">List of business partners affert process.</para>
        /// <para xml:lang="pt">Lista de parceiros de negócios afetados após processo.</para>
        /// </summary>
        public List<IBusinessPartner> BusinessPartners
        {
            // The list itself can't be replaced from outside, but callers holding the reference
            // can still add or remove items.
            get;
            private set;
        }
    }
}
