/*
 * Contracts for e-mailing billing material. A partner record identifies affected partners. The
 * service sends boletos paired with their images as in-memory streams, together with invoice-model
 * reports, either singly, per document or grouped. It also sends DANFE and XML for documents
 * without boletos and mails renegotiations, and it builds the subject line for a boleto or a
 * document.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using System.Collections.Generic;
using System.IO;

namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
    /// <summary>
    /// Partner code and name, the element type of the lists returned by the invalid-address check
    /// and by the renegotiation send.
    /// </summary>
    public interface IParceiroEmail
    {
        string ParceiroCodigo { get; set; }
        string ParceiroNome { get; set; }
    }

    public interface IServicoDeEnvioDeEmail
    {
        List<IParceiroEmail> ObterListaDeParceirosComEmailsInvalidos(
            List<BoletoDeCobranca> boletosCobranca,
            List<DocumentoOuParcela> documentoCobranca = null);
        /// <summary>
        /// Each boleto is paired with a MemoryStream holding its image. ehTeste and
        /// chamadoPeloServico default to false and templateEmail to null.
        /// </summary>
        bool EnviarEmail(
            EmpresaLocal empresaLocal,
            List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura,
            bool ehTeste = false,
            bool chamadoPeloServico = false,
            TemplateEmail templateEmail = null);

        string ObterAssunto(
            EmpresaLocal empresaLocal,
            BoletoDeCobranca boletoTeste,
            bool ehTeste);

        string ObterAssunto(
            EmpresaLocal empresaLocal,
            DocumentoOuParcela documentoOuParcela,
            bool ehTeste);

        bool EnviarEmail(
            EmpresaLocal empresaLocal,
            DocumentoOuParcela documentoOuParcela,
            List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura,
            ParametroCobranca parametroCobranca = null,
            bool chamadoPeloServico = false,
            TemplateEmail templateEmail = null);

        bool EnviarEmailAgrupado(
            EmpresaLocal empresaLocal,
            List<DocumentoOuParcela> documentosOuParcela,
            List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura,
            ParametroCobranca parametroCobranca = null,
            bool chamadoPeloServico = false,
            TemplateEmail templateEmail = null);

        /// <summary>
        /// Takes the documents without boletos. chamadoPeloServico has no default here, unlike the
        /// other sends.
        /// </summary>
        void EnviarEmailsDanfeXml(
            EmpresaLocal empresaLocal,
            List<DocumentoOuParcela> documentosSemBoletos,
            bool chamadoPeloServico,
            ParametroCobranca parametroCobranca = null,
            TemplateEmail templateEmail = null);
        List<IParceiroEmail> EnviarEmailRenegociacao(List<RenegociacaoRelatorio> renegociacaoRelatorios);
    }
}
