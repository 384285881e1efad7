/*
 * Registers a bank contract's eligible collection items through an online API, and reads webhook
 * messages from the bank's API and matches each one to a stored item before handing it to return
 * processing. Both public methods reload the contract by its code and store the supplied log
 * callback in the shared LogDeErroServico member, which is where they report progress and
 * failures. The webhook path first configures the shared _integracaoWebHook object and runs its
 * web-service call, then reads the messages that call left in DocumentosWebHook. Two private
 * helpers then load candidate items in one query by the identifier kind the integration reports,
 * and pick one item per message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Arquivos.WebHook.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{

    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// <para>
        /// Registrar cobrança online (REST API) por serviço.
        /// <para/>
        /// Deverá ser registrado quando o sistema tenha requisito de registro online
        /// e não possua formas de registrar por um arquivo remessa.
        /// E o serviço está pronto para registrar apenas a parcela que é considerada elegível para registro.
        /// </para>
        /// </summary>
        public void RegistrarCobrancaOnlineApiPeloServico(ContratoBancario contratoBancario, Action<string, object> logDeErroServico = null)
        {
            // The callback is kept on the instance, not in a local, and every log call below uses
            // ?.Invoke, so passing null turns logging off.
            LogDeErroServico = logDeErroServico;
            var contrato = _servicoDeContratoBancario.ObterPor(contratoBancario.Codigo);
            // This label only appears in log text: Pix contracts use the value of AcaoEntradaPix,
            // Link contracts use "Link", and all other modalities use "Boleto".
            var boletoOuPixOuLink = contrato.ModalidadeEnum == ModalidadeDeBoletoEnum.CobrancaPix ? AcaoEntradaPix :
                contrato.ModalidadeEnum == ModalidadeDeBoletoEnum.CobrancaLink ? "Link" : "Boleto";
            // Only statuses from remessa actions whose occurrence code is the entry action or the
            // Pix entry action count as eligible for online registration.
            var statusElegiveisApi = contrato.AcoesDaRemessa
                .Where(x => x.OcorrenciaCodigo == AcaoRemessaEntrada || x.OcorrenciaCodigo == AcaoEntradaPix)
                .Select(x => x.Status).ToList();
            // If contrato.Empresas is null, empresasIds stays null and the next line skips adding
            // EmpresaId, so the filter gets no company list at all.
            var empresasIds = contrato.Empresas?.Select(e => e.EmpresaCodigo).ToList();
            empresasIds?.Add(contrato.EmpresaId);
            // EmissaoInicio goes back DiaBuscaDocumento days when that value is nonzero: 5 gives
            // five days before today. A null EmpresaLocal or a zero gives today. The Math.Abs
            // check also accepts negatives, and -3 gives a date three days ahead.
            var filtro = new FiltroBoletoCobranca
            {
                ContratoId = contrato.Codigo,
                EmpresaIds = empresasIds,
                StatusIds = statusElegiveisApi,
                EmissaoInicio = Math.Abs((decimal?)contrato.EmpresaLocal?.DiaBuscaDocumento ?? decimal.Zero) > decimal.Zero
                    ? DateTime.Today.AddDays(contrato.EmpresaLocal != null
                        ? -contrato.EmpresaLocal.DiaBuscaDocumento
                        : decimal.Zero.To<int>())
                    : DateTime.Today
            };
            var boletos = ObterPor(filtro);
            // An empty result is logged but does not return, so the progress message and
            // RegistrarCobrancaOnline still run, with an empty list.
            if (!boletos.Any())
                LogDeErroServico?.Invoke(
                    $"Nenhum {boletoOuPixOuLink} disponivel para registro para o contrato [{contrato.Codigo} - {contrato.Descricao}]!",
                    null);
            LogDeErroServico?.Invoke(
                $"Registrando os {boletoOuPixOuLink}(s) do contrato [{contrato.Codigo} - {contrato.Descricao}], na empresa [{contrato.EmpresaLocal?.Codigo} - {contrato.EmpresaLocal?.NomeDaEmpresa}]!",
                null
            );
            // The result holds the items that failed, each with MensagemErro and NossoNumero. A
            // null result is tolerated by the ?.ForEach.
            var boletosRegistradosErro = RegistrarCobrancaOnline(boletos);
            boletosRegistradosErro?.ForEach(b =>
            {
                LogDeErroServico?.Invoke(
                    $"{b.MensagemErro}, Ao tentar registrar o {boletoOuPixOuLink} [{b.NossoNumero}] para o contrato [{contrato.Codigo} - {contrato.Descricao}], na empresa [{contrato.EmpresaLocal?.Codigo} - {contrato.EmpresaLocal?.NomeDaEmpresa}]",
                    null);
            });
        }

        /// <summary>
        /// <para>
        /// Método usado para consultar WebHook na API do Banco.
        /// </para>
        /// </summary>
        public void ConsultarWebHook(ContratoBancario contratoBancario,
            IServicoDeRetornoDeCobranca servicoDeRetorno, Action<string, object> logDeErroServico = null)
        {
            LogDeErroServico = logDeErroServico;
            var listaDeParametrosApi = new List<IParametroApi>();
            var contrato = _servicoDeContratoBancario.ObterPor(contratoBancario.Codigo);
            // Each contract parameter is copied into a new ParametroApi. Wrapping it in a one-item
            // list and calling AddRange has the same effect as Add.
            contrato.ParametrosApi.ForEach(p =>
            {
                List<IParametroApi> parametro = new List<IParametroApi> { new ParametroApi { Nome = p.Nome, Valor = p.Valor } };
                listaDeParametrosApi.AddRange(parametro);
            });
            var boletoOuPixOuLink = contrato.ModalidadeEnum == ModalidadeDeBoletoEnum.CobrancaPix ? AcaoEntradaPix :
                contrato.ModalidadeEnum == ModalidadeDeBoletoEnum.CobrancaLink ? "Link" : "Boleto";
            var operacao = EnumTipoProcessoWebService.ConsultarWebHook;
            var documentosRemessa = new List<IDocumento>();
            // _integracaoWebHook is shared state: API code, bank, parameters and environment must
            // all be set before ProcessarNoWebService reads them.
            _integracaoWebHook.CodigoApi = contrato.VersaoWebHook;
            _integracaoWebHook.BancoCodigo = contrato.BancoId.ToString();
            _integracaoWebHook.ParametrosApi = listaDeParametrosApi;
            _integracaoWebHook.TipoAmbienteApi = contrato.TipoAmbienteApi;
            // Cleared first so that messages from an earlier call on the same integration object
            // are not processed again.
            _integracaoWebHook.DocumentosWebHook.Clear();
            _integracaoWebHook.TipoWebHookEnum = TipoWebHookEnum.APPCONSULTAR_MENSAGEM;
            // A consult sends no documents, so the list is empty. The messages come back in
            // _integracaoWebHook.DocumentosWebHook.
            _integracaoWebHook.ProcessarNoWebService(documentosRemessa, operacao);
            // With no messages this is only logged. The helper then searches with an empty
            // identifier list and the loop does nothing.
            if (!_integracaoWebHook.DocumentosWebHook.Any())
                LogDeErroServico?.Invoke(
                    $"Nenhuma mensagem encontrada no WebHook para o contrato [{contrato.Codigo} - {contrato.Descricao}] ou o Id WebHook inserido é inválido!",
                    null);
            // Candidates for all messages are loaded in one query, and each message is then
            // matched in memory by the same identifier kind.
            var boletoIdentificados = ObteBoletosIdentificadosWebHook(contratoBancario, _integracaoWebHook);
            foreach (var documentoWebHook in _integracaoWebHook.DocumentosWebHook)
            {
                var boleto = ObterBoletoIdentificadoWebHookPor(boletoIdentificados, documentoWebHook,
                    _integracaoWebHook.TipoIdentificadoWebHookTituloEnum);

                // A message with no matching item is logged and skipped, and the remaining
                // messages are still processed.
                if (boleto == null)
                {
                    LogDeErroServico?.Invoke(
                        $"Nenhum {boletoOuPixOuLink} disponivel para consulta no WebHook para o contrato [{contrato.Codigo} - {contrato.Descricao}]!",
                        null);
                    continue;
                }

                LogDeErroServico?.Invoke(
                    $"Consultando o {boletoOuPixOuLink} [{boleto.DocumentoId}] do contrato [{contrato.Codigo} - {contrato.Descricao}], na empresa [{contrato.EmpresaLocal?.Codigo} - {contrato.EmpresaLocal?.NomeDaEmpresa}]!",
                    null);
                // The current account is resolved for each item from its own ModalidadeId, so
                // items of different modalities can map to different accounts.
                var contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contrato, boleto.ModalidadeId, false,
                    null, false);
                ProcessarRetornoConsultaWebHook(servicoDeRetorno,
                    documentoWebHook,
                    boleto, boletoOuPixOuLink, contaCorrente,
                    contrato,
                    LogDeErroServico);
            }
        }

        /// <summary>
        /// Every message Id goes into one filter field, chosen by identifier kind: NossosNumeros,
        /// NumerosDeControles or TxIdsPix. Any other enum value leaves the list empty, so every
        /// message is then logged as unmatched.
        /// </summary>
        private List<BoletoDeCobranca> ObteBoletosIdentificadosWebHook(ContratoBancario contratoBancario, IIntegracaoWebHook integracaoWebHook)
        {
            var boletosIdentificados = new List<BoletoDeCobranca>();
            switch (integracaoWebHook.TipoIdentificadoWebHookTituloEnum)
            {
                case TipoIdentificadoWebHookTituloEnum.NossoNumero:
                    boletosIdentificados.AddRange(ObterPor(new FiltroBoletoCobranca
                    {
                        ContratoId = contratoBancario.Codigo,
                        NossosNumeros = integracaoWebHook.DocumentosWebHook.Select(c => c.Id).ToList()
                    }));
                    break;
                case TipoIdentificadoWebHookTituloEnum.NumeroControle:
                    boletosIdentificados.AddRange(ObterPor(new FiltroBoletoCobranca
                    {
                        ContratoId = contratoBancario.Codigo,
                        NumerosDeControles = integracaoWebHook.DocumentosWebHook.Select(c => c.Id).ToList()
                    }));
                    break;
                case TipoIdentificadoWebHookTituloEnum.TxIdPix:
                    boletosIdentificados.AddRange(ObterPor(new FiltroBoletoCobranca
                    {
                        ContratoId = contratoBancario.Codigo,
                        TxIdsPix = integracaoWebHook.DocumentosWebHook.Select(c => c.Id).ToList()
                    }));
                    break;
            }

            return boletosIdentificados;
        }

        /// <summary>
        /// The item is matched on the same field used to load it, and the first one wins if several
        /// share the Id. An unhandled identifier kind returns null.
        /// </summary>
        private BoletoDeCobranca ObterBoletoIdentificadoWebHookPor(List<BoletoDeCobranca> boletoIdentificados,
            DocumentoWebHook documentoWebHook,
            TipoIdentificadoWebHookTituloEnum tipoIdentificadoWebHookTituloEnum)
        {
            switch (tipoIdentificadoWebHookTituloEnum)
            {
                case TipoIdentificadoWebHookTituloEnum.NossoNumero:
                    return boletoIdentificados.FirstOrDefault(b => b.NossoNumero == documentoWebHook.Id);
                case TipoIdentificadoWebHookTituloEnum.NumeroControle:
                    return boletoIdentificados.FirstOrDefault(b => b.NumeroDeControle == documentoWebHook.Id);
                case TipoIdentificadoWebHookTituloEnum.TxIdPix:
                    return boletoIdentificados.FirstOrDefault(b => b.TxIdPix == documentoWebHook.Id);
            }

            return null;
        }
    }
}
