/*
 * Declares the WhatsApp messaging service for billing. One method lists partners with invalid
 * phone numbers for given slips before anything is sent, and two build message text for a slip or
 * for a DocumentoOuParcela. The senders take slips paired with image streams plus invoice model
 * reports, for one document or grouped. A separate void sender handles documents without slips.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.WhatsApps
{
    public interface IServicoWhatsAppMensagem
    {
        List<IParceiroTelefone> ObterListaDeParceirosComTelefoneInvalidos(List<BoletoDeCobranca> boletosCobranca);
        /// <summary>
        /// ehTeste and chamadoPeloServico default to false and templateEmail to null, so callers
        /// set only the flags they need. Pairs are held in a KeyValuePair list rather than a
        /// dictionary, so the same slip can appear more than once.
        /// </summary>
        bool EnviarMensagem(EmpresaLocal empresaLocal, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem, List<RelatorioModeloFatura> relatorioModeloDeFatura, bool ehTeste = false, bool chamadoPeloServico = false, TemplateEmail templateEmail = null);
        string ObterMensagem(EmpresaLocal empresaLocal, BoletoDeCobranca boletoTeste, bool ehTeste);
        string ObterMensagem(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, bool ehTeste);
        void EnviarMensagemDanfeXml(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentosSemBoletos, bool chamadoPeloServico, ParametroCobranca parametroCobranca = null, TemplateEmail templateEmail = null);
        bool EnviarMensagem(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem, List<RelatorioModeloFatura> relatorioModeloDeFatura, ParametroCobranca parametroCobranca = null, bool chamadoPeloServico = false, TemplateEmail templateEmail = null);
        /// <summary>
        /// Takes a list of documents where the sibling overload takes a single DocumentoOuParcela;
        /// the remaining parameters and defaults match.
        /// </summary>
        bool EnviarMensagemAgrupado(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentosOuParcela, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem, List<RelatorioModeloFatura> relatorioModeloDeFatura, ParametroCobranca parametroCobranca = null, bool chamadoPeloServico = false, TemplateEmail templateEmail = null);
    }
}
