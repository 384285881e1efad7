/*
 * Builds, processes, cancels and removes credit-administration remittances, and picks the slips
 * that may go into them. A remittance is first stored open by AdicionarRemessa and filled with
 * lines and matching admin-credit records by AdicionarBoletosNaRemessa. Processar then names the
 * file and has the convenio's current account write it. Inside one transaction it stores the file
 * bytes and advances the layout sequence and the record statuses. Candidate lines come from
 * ObterBoletosDisponiveisParaRemessa, which turns a FiltroAdminCreditoRemessaLinha into injected
 * filter objects and branches for Pefin and Reciprocidade movements, or from
 * ObterAdminCreditoRemessaLinhaDe, which matches a return file's occurrences against collection
 * slips. The filter objects are single injected instances that each query reconfigures, so their
 * properties are state shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    public class ServicoAdminCreditoRemessa : IServicoAdminCreditoRemessa
    {
        /// <summary>
        /// The dependencies below are readonly and never reassigned. The eleven filter fields
        /// further down are the exception: they are not readonly, and ObterListaDeFiltros sets
        /// their properties on every query.
        /// </summary>
        private readonly IServicoDeContaCorrenteAdminCredito _servicoDeContaCorrente;
        private readonly ITodasAsAdminCreditoRemessa _todasAsAdminCreditoRemessa;
        private readonly ITodasAsAdminCreditoRemessaLinha _todasAsAdminCreditoRemessaLinha;
        private readonly ITodasAsAdminCreditoRemessaArquivo _todasAsAdminCreditoRemessaArquivo;
        private readonly IServicoDeAdminCredito _servicoDeAdminCredito;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsArquivo _todosOsArquivo;
        private readonly IServicoDeConvenioAdminCredito _servicoDeConvenioAdminCredito;
        private readonly ITodosOsAdminCreditoLayout _todosOsAdminCreditoLayout;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly Infra.Arquivos.Arquivos.IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly IServicoDeParceiro _servicoDeParceiro;
        private readonly IServicoAdminCreditoRetorno _servicoAdminCreditoRetorno;
        /// <summary>
        /// There is one instance per criterion for the service's lifetime. Each query overwrites
        /// the instance's properties before adding it to the list. Values from an earlier call stay
        /// on the object until set again, but they are only used when the current call adds that
        /// filter.
        /// </summary>
        private IFiltraAdminCreditoRemessaLinhaPorEmissao _filtrosPorEmissao;
        private IFiltraAdminCreditoRemessaLinhaPorMeioDePagamento _filtrosPorMeioPagamento;
        private IFiltraAdminCreditoRemessaLinhaPorOperacao _filtrosPorOperacao;
        private IFiltraAdminCreditoRemessaLinhaPorParceiro _filtrosPorParceiro;
        private IFiltraAdminCreditoRemessaLinhaPorVencimento _filtrosPorVencimento;
        private IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito _filtrosPorStatusAdmCredito;
        private IFiltraAdminCreditoRemessaLinhaPorStatusBoleto _filtrosPorStatusBoleto;
        private IFiltraAdminCreditoRemessaLinhaPorNossoNumero _filtrosPorNossoNumero;
        private IFiltraAdminCreditoRemessaLinhaPorPagamento _filtrosPorPagamento;
        private IFiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis _filtrosPorBoletosNaoListaveis;
        private IFiltraAdminCreditoRemessaLinhaPorMovimento _filtrosPorMovimento;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;
        /// <summary>
        /// This is the largest number of document ids sent in one lookup by
        /// ObterBoletosDisponiveisParaRemessa; longer id lists are split into batches of this size.
        /// </summary>
        private const int TamanhoPaginacaoBuscaId = 3000;

        /// <summary>
        /// Every dependency is stored as given, with no validation, so a null argument only
        /// surfaces when the member that uses it runs.
        /// </summary>
        public ServicoAdminCreditoRemessa(IServicoDeContaCorrenteAdminCredito servicoDeContaCorrente,
            ITodasAsAdminCreditoRemessa todasAsAdminCreditoRemessa,
            ITodasAsAdminCreditoRemessaLinha todasAsAdminCreditoRemessaLinha,
            ITodasAsAdminCreditoRemessaArquivo todasAsAdminCreditoRemessaArquivo,
            IServicoDeAdminCredito servicoDeAdminCredito,
            IControleDeTransacao controleDeTransacao,
            IUsuarioConectado usuarioConectado,
            ITodosOsArquivo todosOsArquivo,
            IServicoDeConvenioAdminCredito servicoDeConvenioAdminCredito,
            ITodosOsAdminCreditoLayout todosOsAdminCreditoLayout,
            IServicoDeFilial servicoDeFilial,
            Infra.Arquivos.Arquivos.IServicoDeInfraArquivo servicoDeInfraArquivo,
            IServicoDeParceiro servicoDeParceiro,
            IServicoAdminCreditoRetorno servicoAdminCreditoRetorno,
            IFiltraAdminCreditoRemessaLinhaPorEmissao filtrosPorEmissao,
            IFiltraAdminCreditoRemessaLinhaPorMeioDePagamento filtrosPorMeioPagamento,
            IFiltraAdminCreditoRemessaLinhaPorOperacao filtrosPorOperacao,
            IFiltraAdminCreditoRemessaLinhaPorParceiro filtrosPorParceiro,
            IFiltraAdminCreditoRemessaLinhaPorVencimento filtrosPorVencimento,
            IFiltraAdminCreditoRemessaLinhaPorStatusAdmCredito filtrosPorStatusAdmCredito,
            IFiltraAdminCreditoRemessaLinhaPorStatusBoleto filtrosPorStatusBoleto,
            IFiltraAdminCreditoRemessaLinhaPorNossoNumero filtrosPorNossoNumero,
            IFiltraAdminCreditoRemessaLinhaPorPagamento filtrosPorPagamento,
            IFiltraAdminCreditoRemessaLinhaPorBoletosNaoListaveis filtrosPorBoletosNaoListaveis,
            IFiltraAdminCreditoRemessaLinhaPorMovimento filtrosPorMovimento,
            IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            IServicoDeDocumentoImpressao servicoDeDocumentoImpressao)
        {
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _todasAsAdminCreditoRemessa = todasAsAdminCreditoRemessa;
            _todasAsAdminCreditoRemessaArquivo = todasAsAdminCreditoRemessaArquivo;
            _servicoDeAdminCredito = servicoDeAdminCredito;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _todosOsArquivo = todosOsArquivo;
            _servicoDeConvenioAdminCredito = servicoDeConvenioAdminCredito;
            _todosOsAdminCreditoLayout = todosOsAdminCreditoLayout;
            _servicoDeFilial = servicoDeFilial;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _servicoDeParceiro = servicoDeParceiro;
            _servicoAdminCreditoRetorno = servicoAdminCreditoRetorno;
            _todasAsAdminCreditoRemessaLinha = todasAsAdminCreditoRemessaLinha;
            _filtrosPorEmissao = filtrosPorEmissao;
            _filtrosPorMeioPagamento = filtrosPorMeioPagamento;
            _filtrosPorOperacao = filtrosPorOperacao;
            _filtrosPorParceiro = filtrosPorParceiro;
            _filtrosPorVencimento = filtrosPorVencimento;
            _filtrosPorStatusAdmCredito = filtrosPorStatusAdmCredito;
            _filtrosPorStatusBoleto = filtrosPorStatusBoleto;
            _filtrosPorNossoNumero = filtrosPorNossoNumero;
            _filtrosPorPagamento = filtrosPorPagamento;
            _filtrosPorBoletosNaoListaveis = filtrosPorBoletosNaoListaveis;
            _filtrosPorMovimento = filtrosPorMovimento;
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _servicoDeDocumentoImpressao = servicoDeDocumentoImpressao;
        }

        /// <summary>
        /// Extensões
        /// {Date:DDMMAA}	    Data do sistema
        /// {SeqFile:NNNN}      Sequencial no dia 
        /// {RaizCnpj:NNNNNNNN} Cnpj do cedente no banco
        /// {SeqRem:NNNN}       Sequencial total
        /// {MesRem:N }         Mês da remessa; outubro = O, novembro = N, dezembro = D
        /// </summary>
        public string ObterNomeDoArquivo(string formatoDoArquivo, int sequenciaDoArquivo,
            int sequenciaDaRemessa, string raizCnpj)
        {
            string textoMes;

            // A null or empty format is returned as is. Otherwise tokens are replaced in a fixed
            // order: Date, SeqFile, RaizCnpj, SeqRem, then MesRem. Only the first occurrence of
            // each token is replaced; a second copy stays in the name literally.
            if (string.IsNullOrEmpty(formatoDoArquivo)) return formatoDoArquivo;

            int indexDataInicio;
            int indexDataFim;
            // Each token is found by its opening text and the first '}' after it. The text between
            // the colon and that brace is the token's parameter. The whole token, braces included,
            // is removed and the computed text is inserted at the same index. A token needs a
            // closing brace after it; otherwise IndexOf returns -1 and Substring throws.
            if (formatoDoArquivo.Contains("{Date:"))
            {
                indexDataInicio = formatoDoArquivo.IndexOf("{Date:", StringComparison.Ordinal);
                indexDataFim = formatoDoArquivo.IndexOf("}", indexDataInicio, StringComparison.Ordinal);
                var formatoData = formatoDoArquivo.Substring(indexDataInicio + "{Date:".Length,
                    indexDataFim - (indexDataInicio + "{Date:".Length));
                // The parameter is used as a .NET custom date format on the local current time
                // with the current culture, so 'ddMMyy' yields six digits: day, month and
                // two-digit year.
                var dataHoje = DateTime.Now.ToString(formatoData);
                formatoDoArquivo = formatoDoArquivo.Remove(indexDataInicio, indexDataFim - indexDataInicio + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexDataInicio, dataHoje);
            }

            if (formatoDoArquivo.Contains("{SeqFile:"))
            {
                indexDataInicio = formatoDoArquivo.IndexOf("{SeqFile:", StringComparison.Ordinal);
                indexDataFim = formatoDoArquivo.IndexOf("}", indexDataInicio, StringComparison.Ordinal);
                var formatoDataSe = formatoDoArquivo.Substring(indexDataInicio + "{SeqFile:".Length,
                    indexDataFim - (indexDataInicio + "{SeqFile:".Length));
                // The padding width is the parameter with every 'N' removed, parsed as a number. A
                // parameter of '4' with sequenciaDoArquivo 7 gives '0007'. A number longer than
                // the width is kept whole, since PadLeft never truncates.
                var seqFile =
                    sequenciaDoArquivo.ToString().PadLeft(formatoDataSe.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(indexDataInicio, indexDataFim - indexDataInicio + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexDataInicio, seqFile);
            }

            if (formatoDoArquivo.Contains("{RaizCnpj:"))
            {
                indexDataInicio = formatoDoArquivo.IndexOf("{RaizCnpj:", StringComparison.Ordinal);
                indexDataFim = formatoDoArquivo.IndexOf("}", indexDataInicio, StringComparison.Ordinal);
                var formatoDataRaiz = formatoDoArquivo.Substring(indexDataInicio + "{RaizCnpj:".Length,
                    indexDataFim - (indexDataInicio + "{RaizCnpj:".Length));
                // Only the part of raizCnpj before the first '/' is used. It is passed through
                // RemovaSimbolos and left-padded with zeros to the parameter width, so the text
                // after the slash never reaches the name. raizCnpj must be non-null whenever this
                // token is present.
                var cnpj = (raizCnpj.ToString().Split('/'))[0].RemovaSimbolos().PadLeft(formatoDataRaiz.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(indexDataInicio, indexDataFim - indexDataInicio + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexDataInicio, cnpj);
            }
            if (formatoDoArquivo.Contains("{SeqRem:"))
            {
                indexDataInicio = formatoDoArquivo.IndexOf("{SeqRem:", StringComparison.Ordinal);
                indexDataFim = formatoDoArquivo.IndexOf("}", indexDataInicio, StringComparison.Ordinal);
                var formatoDataRe = formatoDoArquivo.Substring(indexDataInicio + "{SeqRem:".Length,
                    indexDataFim - (indexDataInicio + "{SeqRem:".Length));
                // The padding rule is the same as for SeqFile, but the value is
                // sequenciaDaRemessa, which Processar takes from the layout's running counter
                // rather than from the per-day file number.
                var seqRemF =
                    sequenciaDaRemessa.ToString().PadLeft(formatoDataRe.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(indexDataInicio, indexDataFim - indexDataInicio + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(indexDataInicio, seqRemF);
            }

            // Without a MesRem token the name is complete at this point.
            if (!formatoDoArquivo.Contains("{MesRem:")) return formatoDoArquivo;

            indexDataInicio = formatoDoArquivo.IndexOf("{MesRem:", StringComparison.Ordinal);
            indexDataFim = formatoDoArquivo.IndexOf("}", indexDataInicio, StringComparison.Ordinal);
            // The month comes from today's local date as a number from 1 to 12. Whatever follows
            // 'MesRem:' inside the braces is discarded; only the token's position matters.
            var mesArquivo = DateTime.Today.ToString("MM").To<int>();

            // Months 10 to 12 map to one letter each, so the month always takes a single
            // character. January to September become '1' to '9' with no leading zero.
            switch (mesArquivo)
            {
                case 10:
                    textoMes = "O";
                    break;
                case 11:
                    textoMes = "N";
                    break;
                case 12:
                    textoMes = "D";
                    break;
                default:
                    textoMes = mesArquivo.ToString();
                    break;
            }

            formatoDoArquivo = formatoDoArquivo.Remove(indexDataInicio, indexDataFim - indexDataInicio + 1);
            formatoDoArquivo = formatoDoArquivo.Insert(indexDataInicio, textoMes);

            return formatoDoArquivo;
        }

        /// <summary>
        /// Tries each file sequence from arquivoSequenciaInicial to arquivoSequenciaInicialFinal
        /// inclusive and returns the first name that ExisteArquivoProcessado does not report for
        /// the convenio's code. Example: with start 1 and end 3, if the names built with 1 and 2
        /// exist, the one built with 3 is returned. An empty range, or all names taken, yields an
        /// empty string. If the format has no SeqFile token, every attempt builds the same name.
        /// </summary>
        private string ObterNomeDoArquivo(ConvenioAdminCredito convenio, string nomeDoArquivoDeRemessa, int sequenciaRemessa,
            int arquivoSequenciaInicial, int arquivoSequenciaInicialFinal, string raizCnpj)
        {
            for (var i = arquivoSequenciaInicial; i <= arquivoSequenciaInicialFinal; i++)
            {
                var remessa = ObterNomeDoArquivo(nomeDoArquivoDeRemessa, i, sequenciaRemessa, raizCnpj);

                if (!ExisteArquivoProcessado(remessa, convenio.Codigo)) return remessa;
            }
            return string.Empty;
        }

        /// <summary>
        /// The convenio code is passed as contratoId; only the repository decides what counts as
        /// already processed.
        /// </summary>
        private bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId)
        {
            return _todasAsAdminCreditoRemessa.ExisteArquivoProcessado(nomeDoArquivo, contratoId);
        }

        /// <summary>
        /// Persists a new open remittance for the convenio and returns it with Codigo set to the
        /// identifier that Incluir returns. Lines are attached later by AdicionarBoletosNaRemessa
        /// using that Codigo.
        /// </summary>
        public AdminCreditoRemessa AdicionarRemessa(ConvenioAdminCredito convenio, string layoutRemessa, int tipoMovimento)
        {
            var remessaAdminCredito = ObterNovaRemessaAdministracaoCredito(convenio, layoutRemessa, tipoMovimento);

            remessaAdminCredito.Codigo = _todasAsAdminCreditoRemessa.Incluir(remessaAdminCredito);

            return remessaAdminCredito;
        }

        /// <summary>
        /// Links already-selected lines to a saved remittance, whose Codigo must already be set. It
        /// first saves one admin-credit record per line via ObterAdminCreditoDe, then reloads the
        /// records by remittance code for the history entry, then stamps and inserts the lines.
        /// retornoId is copied onto every record and is 0 when the caller gives none.
        /// </summary>
        public void AdicionarBoletosNaRemessa(AdminCreditoRemessa remessaAdminCredito, List<AdminCreditoRemessaLinha> boletosParaRemessa, int retornoId = 0)
        {    
            var serialDeNf = boletosParaRemessa.Select(b => b.SerialDaNf?.ToString()).ToList();
            var adminCreditos = _servicoDeAdminCredito.ObterPor(serialDeNf);

            // The records are saved before the transaction below is created. The reload that
            // follows finds them through the RemessaId that ObterAdminCreditoDe set.
            _servicoDeAdminCredito.Salvar(ObterAdminCreditoDe(boletosParaRemessa, remessaAdminCredito, retornoId));
            var adminCreditosAtualizado = _servicoDeAdminCredito.ObterPor(remessaAdminCredito.Codigo);

            boletosParaRemessa.ForEach(
                c =>
                    {
                        c.RemessaId = remessaAdminCredito.Codigo;
                        // Detalhes movements mark lines RemessaDeConcilacao and every other
                        // movement marks them EmRemessa. ObterAdminCreditoDe applies the same
                        // rule, so line and record statuses agree, and Cancelar accepts only these
                        // two statuses.
                        c.AdminCreditoStatus = (remessaAdminCredito.TipoMovimentoId == ((int)EnumTipoDeMovimentoGenerico.Detalhes)) 
                            ? (int)AdminCreditoStatusEnum.RemessaDeConcilacao : (int)AdminCreditoStatusEnum.EmRemessa;
                        c.MovimentoId = remessaAdminCredito.TipoMovimentoId;
                    }
                );
            // Complete is reached only after both the line insert and the history call return.
            using (var transicao = _controleDeTransacao.Crie())
            {
                boletosParaRemessa.ForEach(
                    b =>
                    {
                        b.RemessaId = remessaAdminCredito.Codigo;
                    }
                );
                _todasAsAdminCreditoRemessaLinha.Incluir(boletosParaRemessa);

                // The history covers the records reloaded by remittance code, which include the
                // ones just saved.
                _servicoDeAdminCredito.GerarHistorico(adminCreditosAtualizado, $"Boleto vinculado a remessa [{remessaAdminCredito.Codigo}]");
                transicao.Complete();
            }
        }

        /// <summary>
        /// Maps each line to one admin-credit record. Slip identity, amounts and partner data come
        /// from the line; remittance code, convenio, date and movement come from the remittance.
        /// The line's CotasAReceberId fills ContasAReceberId, and its DataPagamento fills
        /// DataDeposito.
        /// </summary>
        private List<ArquivosAdministracaoDeCredito> ObterAdminCreditoDe(List<AdminCreditoRemessaLinha> boletosParaRemessa, AdminCreditoRemessa remessaAdminCredito, int retornoId)
        {
            return boletosParaRemessa.Select(c => new ArquivosAdministracaoDeCredito()
            {
                BoletoId = c.BoletoId,
                BoletoStatus = c.BoletoStatus,
                ValorBoleto = c.ValorBoleto,
                ParceiroCodigo = c.ParceiroCodigo,
                ParceiroNome = c.ParceiroNome,
                ContasAReceberId = c.CotasAReceberId,
                DocumentoId = c.DocumentoId,
                TipoDocumentoId = c.TipoDeDocumentoId,
                ParcelaId = c.ParcelaId,
                ValorDaParcela = c.ValorParcela,
                RemessaId = remessaAdminCredito.Codigo,
                ConvenioId = remessaAdminCredito.ConvenioId,
                DataRemessa = remessaAdminCredito.DataRemessa,
                TipoMovimentoId = remessaAdminCredito.TipoMovimentoId,
                NossoNumero = c.NossoNumero,
                DataDeposito = c.DataPagamento,
                AdminCreditoStatus = (remessaAdminCredito.TipoMovimentoId == (int)EnumTipoDeMovimentoGenerico.Detalhes)
                            ? (int)AdminCreditoStatusEnum.RemessaDeConcilacao : (int)AdminCreditoStatusEnum.EmRemessa,
                EmpresaId = c.EmpresaId,
                DataDocumento = c.DataDocumento,
                BoletoVencimento = c.BoletoVencimento,
                OperacaoId = c.OperacaoEnum.To<int>(),
                RetornoId = retornoId,
                SerialDaNf = c.SerialDaNf,
                InscricaoSacado = c.InscricaoSacado,
                NaoIdentificado = c.NaoIdentificado,
                ReservadoSerasa1 = c.ReservadoSerasa1,
                ReservadoSerasa2 = c.ReservadoSerasa2,
                ReservadoSerasa3 = c.ReservadoSerasa3,
            }).ToList();
        }

        /// <summary>
        /// A new remittance always starts EmAberto, dated now and attributed to the connected
        /// user's name. Codigo stays unset until the remittance is persisted.
        /// </summary>
        private AdminCreditoRemessa ObterNovaRemessaAdministracaoCredito(ConvenioAdminCredito convenio, string layoutRemessa, int tipoMovimento)
        {
            return new AdminCreditoRemessa
            {
                DataRemessa = DateTime.Now,
                StatusEnum = RemessaCobrancaStatusEnum.EmAberto,
                ConvenioId = convenio.Codigo,
                LayoutRemessa = layoutRemessa,
                TipoMovimentoId = tipoMovimento,
                Usuario = _usuarioConectado.UserName
            };
        }

        /// <summary>
        /// Turns a stored remittance into a file. It reloads the remittance with its lines and
        /// picks the convenio layout whose Layout equals the remittance's LayoutRemessa. It builds
        /// the file name and path and has the current account write the file. Then, in one
        /// transaction, it saves the file bytes, the remittance, the layout's advanced sequence and
        /// the new admin-credit statuses. Only Codigo, ConvenioId and TipoMovimentoId are read from
        /// the argument. It returns true, and failures surface as exceptions.
        /// </summary>
        public bool Processar(AdminCreditoRemessa remessaAdminCredito, EmpresaLocal empresaLocal = null, List<AdminCreditoRemessaArquivo> remessaArquivos = null, List<BoletoExcecao> boletoExcecaos = null, Action<int, int, string> progressoArgs = null)
        {
            int totalDeRegistros = 0;
            int indexRegistro = 0;
            // The progress callback is optional. Every report passes 0 for both counters, so only
            // the message changes.
            if (progressoArgs == null)
            {
            } else progressoArgs(indexRegistro, totalDeRegistros, "Iniciando processamento da remessa aguarde...");

            var convenio = _servicoDeConvenioAdminCredito.ObterPor(remessaAdminCredito.ConvenioId);
            var remessa = ObterPor(remessaAdminCredito.Codigo, true);
            var layoutSelecionado =
                convenio.LayoutsDoConvenio.Where(x => x.Layout == remessa.LayoutRemessa).FirstOrDefault();
            // A remittance with no lines is rejected before anything is changed or written.
            if (remessa.Linhas.Count == 0)
            {
                throw new Exception("O arquivo de remessa que está sendo processado não possui boletos.");
            }

            // Date and status change only in memory here; they reach storage through Atualizar
            // inside the transaction.
            remessa.DataRemessa = DateTime.Now;
            remessa.StatusEnum = RemessaCobrancaStatusEnum.Processada;

            var novosArquivosDaRemessa = new List<AdminCreditoRemessaArquivo>();
            // Counts the remittances the repository returns for this convenio, status Processada
            // and the new date. This remittance is not yet saved with its new status, so it is not
            // counted. The count plus one becomes the last file sequence tried when naming the
            // file.
            var sequenciaRemessaDaLinha = _todasAsAdminCreditoRemessa.ObterPor(convenio.Codigo, RemessaCobrancaStatusEnum.Processada, remessa.DataRemessa).Count();

            // The layout must name an output directory. The exception message names the convenio
            // code and description.
            if (string.IsNullOrEmpty(layoutSelecionado.DiretorioParaRemessa))
                throw new Exception("Não foi encontrato o diretório para salvar " +
                                    $"a remessa na configuração do contrato [{convenio.Codigo} - {convenio.Descricao}]");

            // Two counters advance here. The per-day count bounds the file-name search. The
            // layout's SequenciaRemessa becomes this remittance's sequence and is saved with the
            // layout. Example: a count of 2 means sequences 1 to 3 are tried, and a layout at 41
            // makes this remittance 42.
            sequenciaRemessaDaLinha++;
            layoutSelecionado.SequenciaRemessa++;
            remessa.SequenciaRemessa = layoutSelecionado.SequenciaRemessa;
            // The convenio's default branch selects the branch used to look up the current
            // account. That account's Cedente CnpjCpf feeds the RaizCnpj token.
            var filial = convenio.FiliaisDoConvenio.Where(c => c.FilialPadrao).FirstOrDefault();
            var filialParaRemessa = _servicoDeFilial.ObterPor(filial.FilialCodigo);
            var contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(filialParaRemessa, remessa.LayoutRemessa, convenio);
            var nomeDoArquivo = ObterNomeDoArquivo(
                convenio,
                layoutSelecionado.NomeDoArquivoDeRemessa,
                remessa.SequenciaRemessa,
                1, sequenciaRemessaDaLinha, 
                contaCorrente.Cedente.CnpjCpf);
            // The path joins the layout directory with the chosen name; when no free name was
            // found, the name is empty.
            var arquivoParaRemessa = _servicoDeInfraArquivo.Combinar(layoutSelecionado.DiretorioParaRemessa, nomeDoArquivo);

            remessa.Descricao = nomeDoArquivo;

            contaCorrente.NumeroRemessa = remessa.SequenciaRemessa;
            contaCorrente.DataGeracao = remessa.DataRemessa;
            // Each remittance line becomes one transaction in the file, with partner data looked
            // up in ObterTransacaoAnaliseCredito.
            contaCorrente.TransacoesAnaliseCredito = ObterTransacaoAnaliseCredito(convenio, remessa);

            if (progressoArgs == null)
            {
            } else progressoArgs(indexRegistro, totalDeRegistros, "Iniciando a geração do aquivo de remessa aguarde...");

            // The file is written to disk here, before any database change. ObterRemessaArquivo
            // then reads those bytes back, so the stored copy is exactly what was written.
            contaCorrente.GeraArquivoDeRemessa(arquivoParaRemessa);

            var arquivo = ObterRemessaArquivo(remessa, arquivoParaRemessa);
            novosArquivosDaRemessa.Add(arquivo);

            if (progressoArgs == null)
            {
            } else progressoArgs(indexRegistro, totalDeRegistros, "Finalizando a geração do aquivo de remessa aguarde...");

            // Everything that processing persists goes through this one transaction: file records,
            // remittance, layout sequence and admin-credit statuses.
            using (var transicao = _controleDeTransacao.Crie())
            {
                IncluirRemessaArquivo(novosArquivosDaRemessa);

                _todasAsAdminCreditoRemessa.Atualizar(remessa);
                _todosOsAdminCreditoLayout.Atualizar(layoutSelecionado);

                // Detalhes movements and all other movements get two different fixed status
                // values, cast from integers rather than taken from named enum members.
                var adminCreditoStatus =
                    (AdminCreditoStatusEnum) ((remessaAdminCredito.TipoMovimentoId == ((int) EnumTipoDeMovimentoGenerico.Detalhes)) ? 9 : 2);
                // Records are found by each line's nosso número, not by remittance code.
                var adminCreditos =
                    _servicoDeAdminCredito.ObterPorNossoNumero(remessa.Linhas.Select(c => c.NossoNumero).ToList());

                _servicoDeAdminCredito.AtualizarStatusAdminCredito(adminCreditos, adminCreditoStatus, true,
                    $"Processamento da remessa [{remessa.Codigo}]");

                transicao.Complete();
            }

            // When the caller passes a list, it is emptied and refilled with the file records
            // created here, which now carry their ArquivoId. With null, only true comes back.
            if (remessaArquivos != null)
            {
                remessaArquivos.Clear();
                novosArquivosDaRemessa.ForEach(remessaArquivos.Add);
            }
            
            return true;
        }

        /// <summary>
        /// Each file's content is inserted first so that its generated id can be set on the link
        /// record before that record is inserted; without this order ArquivoId would be unset.
        /// </summary>
        private void IncluirRemessaArquivo(List<AdminCreditoRemessaArquivo> listaDeArquivos)
        {
            listaDeArquivos.ForEach(re =>
            {
                var arquivoId = _todosOsArquivo.Incluir(re.ArquivoAdminCredito);
                re.ArquivoId = arquivoId;
                _todasAsAdminCreditoRemessaArquivo.Incluir(re);
            });
        }

        /// <summary>
        /// Wraps the file on disk in a link record for the remittance. Content, extension and name
        /// are read from the path, and the date is the remittance date. ArquivoId is left for
        /// IncluirRemessaArquivo to fill.
        /// </summary>
        private AdminCreditoRemessaArquivo ObterRemessaArquivo(AdminCreditoRemessa remessa, string arquivoParaRemessa)
        {
            var arquivoBancario = new AdminCreditoRemessaArquivo {RemessaId = remessa.Codigo};

            var bytesDoArquivo = _servicoDeInfraArquivo.LerArquivo(arquivoParaRemessa);
            var extensao = _servicoDeInfraArquivo.ObterExtensaoDoArquivo(arquivoParaRemessa);
            var nomeArquivo = _servicoDeInfraArquivo.ObterNomeDoArquivo(arquivoParaRemessa);

            var remessaArquivo =
                new Arquivo
                {
                    Nome = nomeArquivo,
                    Data = remessa.DataRemessa,
                    Conteudo = bytesDoArquivo,
                    Tipo = extensao
                };

            arquivoBancario.ArquivoAdminCredito = remessaArquivo;

            return arquivoBancario;
        }

        /// <summary>
        /// With comLinhas true, the default, lines are loaded for the remittance's own movement
        /// type and its file links are attached. With false, the repository result is returned
        /// bare.
        /// </summary>
        public AdminCreditoRemessa ObterPor(int remessaId, bool comLinhas = true)
        {
            var remessa = _todasAsAdminCreditoRemessa.ObterPor(remessaId);

            if (!comLinhas) return remessa;

            remessa.Linhas = _todasAsAdminCreditoRemessaLinha.ObterPor(remessaId, remessa.TipoMovimentoId);
            remessa.Arquivos = _todasAsAdminCreditoRemessaArquivo.ObterPor(remessaId);

            return remessa;
        }

        /// <summary>
        /// Returns one convenio's remittances in one status straight from the repository, without
        /// loading lines or files here.
        /// </summary>
        public List<AdminCreditoRemessa> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusEnum)
        {
            return _todasAsAdminCreditoRemessa.ObterPor(convenioId, statusEnum);
        }

        /// <summary>
        /// Exports every stored file of the remittance to the chosen directory. Each file's content
        /// is loaded by ArquivoId first, because loading the remittance only brings the link
        /// records. It throws when the remittance has no stored file, for example one never
        /// processed or one cancelled, since Cancelar removes the files.
        /// </summary>
        public void SalvarArquivo(AdminCreditoRemessa remessaAdminCredito, string diretorioSelecionado)
        {
            var remessa = ObterPor(remessaAdminCredito.Codigo);

            if (remessa.Arquivos.IsEmpty()) throw new Exception("Não foi encontrado arquivos de remessas no banco de dados para a remessa selecionada.");

            foreach (var t in remessa.Arquivos)
            {
                t.ArquivoAdminCredito = _todosOsArquivo.ObterPor(t.ArquivoId);

                _todosOsArquivo.Exportar(t.ArquivoAdminCredito, diretorioSelecionado, true);
            }
        }

        /// <summary>
        /// Deletes the remittance together with its admin-credit records and lines; the records are
        /// read before the transaction is created. For a Detalhes remittance, the return it came
        /// from is set back to Livre. This undoes the Vinculado mark written by
        /// ObterAdminCreditoRemessaLinhaDe, so that return can be linked again.
        /// </summary>
        public void Remover(AdminCreditoRemessa remessaAdminCredito)
        {
            var remessaAdminCreditos = _servicoDeAdminCredito.ObterPor(remessaAdminCredito.Codigo);

            using (var transacao = _controleDeTransacao.Crie())
            {
                _servicoDeAdminCredito.RemoverAdminCredito(remessaAdminCreditos);

                _todasAsAdminCreditoRemessa.Remover(remessaAdminCredito);
                _todasAsAdminCreditoRemessaLinha.Remover(remessaAdminCredito.Codigo);

                if (remessaAdminCredito.TipoMovimentoId == (int)EnumTipoDeMovimentoGenerico.Detalhes)
                {
                    // The return id comes from the first record and falls back to 0 when the
                    // remittance has none.
                    var retornoId = remessaAdminCreditos?.FirstOrDefault()?.RetornoId ?? 0.To<int>();

                    _servicoAdminCreditoRetorno.AtualizarStatusDeVinculo(retornoId, (int)TipoVinculoRemCreditoEnum.Livre);

                    transacao.Complete();
                }

                transacao.Complete();
            }
        }

        /// <summary>
        /// Removes individual lines and their admin-credit records. The list must not be empty,
        /// because the movement id is read from its first element. Every line is treated as having
        /// that same movement.
        /// </summary>
        public void RemoverRemessaLinhas(List<AdminCreditoRemessaLinha> remessaBoletos)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var boletoIds = remessaBoletos.Select(c => c.BoletoId).ToList();
                var movimentoId = remessaBoletos.FirstOrDefault().MovimentoId;
                var adminCreditos = _servicoDeAdminCredito.ObterPor(boletoIds, movimentoId);
                _servicoDeAdminCredito.RemoverAdminCredito(adminCreditos);

                _todasAsAdminCreditoRemessaLinha.Remover(remessaBoletos.Select(c => c.Codigo).ToList());

                transacao.Complete();
            }
        }

        /// <summary>
        /// Reopens a remittance. Every line must still be EmRemessa or RemessaDeConcilacao,
        /// otherwise an exception is thrown before anything changes. The status goes back to
        /// EmAberto, the stored files are removed, and the remittance's admin-credit records are
        /// rewritten with a history entry. The lines are kept, so the remittance can be processed
        /// again.
        /// </summary>
        public bool Cancelar(AdminCreditoRemessa remessaAdminCredito)
        {
            var remessa = ObterPor(remessaAdminCredito.Codigo);
            var statusPermitidos = new List<AdminCreditoStatusEnum>
            {
                AdminCreditoStatusEnum.EmRemessa,
                AdminCreditoStatusEnum.RemessaDeConcilacao
            };
            
            if (remessa.Linhas.Exists(p => !statusPermitidos.Contains((AdminCreditoStatusEnum)p.AdminCreditoStatus)))
                throw new Exception("Existem boletos com status diferente de remessa. Essa remessa não pode ser cancelada");
            remessa.StatusEnum = RemessaCobrancaStatusEnum.EmAberto;
            var serialsNf = remessa.Linhas.Select(b => b.SerialDaNf).ToList();
            // Records are fetched by the lines' NF serials and then restricted to this remittance,
            // so records of the same serials that belong to other remittances are left alone.
            var adminCreditosParaCancelamento = _servicoDeAdminCredito.ObterPor(serialsNf)
                .Where(a => a.RemessaId == remessa.Codigo).ToList();
            foreach (var arquivosAdminCredito in adminCreditosParaCancelamento)
            {
                // Single requires exactly one line per slip id; a record whose slip has no line,
                // or two lines, throws. The line's due date is copied back only when it is not
                // DateTime.MinValue.
                var linhaCancelada = remessa.Linhas.Single(p => p.BoletoId == arquivosAdminCredito.BoletoId);
                if (linhaCancelada.BoletoVencimento != DateTime.MinValue)
                    arquivosAdminCredito.BoletoVencimento = linhaCancelada.BoletoVencimento;
            }

            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsAdminCreditoRemessaArquivo.Remover(remessa.Codigo);
                _servicoDeAdminCredito.Atualizar(adminCreditosParaCancelamento);
                _todasAsAdminCreditoRemessa.Atualizar(remessa);
                _servicoDeAdminCredito.GerarHistorico(adminCreditosParaCancelamento,$"Cancelamento da remessa [{remessaAdminCredito.Codigo}]");

                transacao.Complete();
            }

            return true;
        }

        /// <summary>
        /// Lists lines that may join a new remittance of the given movement type. Candidates come
        /// from the Reciprocidade, Pefin or general filter path. Any candidate whose document
        /// already has lines returned by the repository for that movement type is then dropped.
        /// Exclusion is by DocumentoId, so one parcel found there removes every candidate of the
        /// same document.
        /// </summary>
        public List<AdminCreditoRemessaLinha> ObterBoletosDisponiveisParaRemessa(FiltroAdminCreditoRemessaLinha filtroRemessa, int tipoMovimento)
        {
            var boletosDisponiveis = new List<AdminCreditoRemessaLinha>();

            switch (tipoMovimento)
            {
                case (int)EnumTipoDeMovimentoGenerico.Reciprocidade:
                    boletosDisponiveis = ObterBoletosDeReciprocidade(filtroRemessa);
                    break;
                case (int)EnumTipoDeMovimentoGenerico.Pefin:
                    boletosDisponiveis = ObterBoletosPefin(filtroRemessa);
                    break;
                default:
                    boletosDisponiveis = ObterPor(filtroRemessa).ToList();
                    break;
            }

            var documentoIdsRemessaAberta = new List<AdminCreditoRemessaLinha>();
            var documentoIds = boletosDisponiveis.Select(b => b.DocumentoId).ToList();

            // Long id lists are looked up in slices of TamanhoPaginacaoBuscaId. Example: 7000 ids
            // give three lookups of 3000, 3000 and 1000, while exactly 3000 ids take the
            // single-call branch.
            if (documentoIds.Count > TamanhoPaginacaoBuscaId)
            {
                for (var i = 0; i < documentoIds.Count;)
                {
                    List<string> itens = documentoIds.Skip(i).Take(TamanhoPaginacaoBuscaId).ToList();                
                    i += itens.Count();
                    documentoIdsRemessaAberta.AddRange(_todasAsAdminCreditoRemessaLinha.ObterPor(itens, tipoMovimento));
                }
            }
            else
            {
                documentoIdsRemessaAberta = _todasAsAdminCreditoRemessaLinha.ObterPor(documentoIds, tipoMovimento);
            }

            var idsDosDocumentosEmRemessaAberta =
                documentoIdsRemessaAberta.Select(b => b.DocumentoId).ToList();

            // Candidates keep their original order; this step only removes lines and never adds
            // any.
            return boletosDisponiveis.Where(b => !idsDosDocumentosEmRemessaAberta.Contains(b.DocumentoId)).ToList();
        }

        /// <summary>
        /// For Pefin, lines in Negativado or Recebido status are re-marked as Alteracao on the
        /// objects themselves. The result is every Alteracao line plus those Outros lines whose
        /// parcel still has an open balance; lines with any other operation are dropped. Re-marking
        /// runs first, so a re-marked line never goes through the balance check.
        /// </summary>
        private List<AdminCreditoRemessaLinha> ObterBoletosPefin(FiltroAdminCreditoRemessaLinha filtroRemessa)
        {
            var statusPermitido = new List<AdminCreditoStatusEnum> {AdminCreditoStatusEnum.Negativado, AdminCreditoStatusEnum.Recebido};
            var listaRemessa = ObterPor(filtroRemessa).ToList();
            listaRemessa.Where(x => statusPermitido.Contains((AdminCreditoStatusEnum) x.AdminCreditoStatus)).ToList().ForEach(b => b.OperacaoId = (int) EnumTipoDeOperacao.Alteracao);
            var listaRemessaInclusao = listaRemessa.Where(x => x.OperacaoEnum == EnumTipoDeOperacao.Alteracao).ToList();
            var listaRemessaBaixa = listaRemessa.Where(x => x.OperacaoEnum == EnumTipoDeOperacao.Outros).ToList();
            listaRemessaInclusao.AddRange(ObterBoletosComSaldoEmAberto(listaRemessaBaixa));
            return listaRemessaInclusao;
        }

        private List<AdminCreditoRemessaLinha> ObterBoletosComSaldoEmAberto(List<AdminCreditoRemessaLinha> boletosInclusao)
        {
            //Considerar apenas boletos de baixa sem nota ou LCM para gerar baixa PEFIN 
            if(!boletosInclusao.Any()) return new List<AdminCreditoRemessaLinha>();
            // Both document queries use the company of the first line, so all lines are treated as
            // belonging to that company.
            var empresaId = boletosInclusao.FirstOrDefault().EmpresaId;
            var empresaLocal = _servicoDeEmpresaLocal.ObterPor(empresaId);

            // There are two queries. The first covers every document type except manual accounting
            // entries and loose slips; the second covers only manual accounting entries. A
            // BoletoAvulso line falls in neither, so it is never returned.
            var listaBoletoComNota = new List<int>() { (int)TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, (int)TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
            var listaTiposBaixa = boletosInclusao.Where(x => !listaBoletoComNota.Contains(x.TipoDeDocumentoId.To<int>())).ToList();

            var filtro = new FiltroDocumentoImpressao()
            {
                ExibirParcelas = true,
                EhLancamentoLcm = false,
                Tipos = listaTiposBaixa.GroupBy(x => x.TipoDeDocumentoId).Select(x => x.Key.To<int>()).ToList(),
                DocumentoIds = listaTiposBaixa.Select(x => x.DocumentoId.To<int>()).ToList()
            };

            var listagem = _servicoDeDocumentoImpressao.ObterPor(empresaLocal, filtro);

            var tiposBoletoComLancamentos = new List<int>() { (int)TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual };
            var listaLcm = boletosInclusao.Where(x => tiposBoletoComLancamentos.Contains(x.TipoDeDocumentoId.To<int>())).ToList();
            // The same filter object is reused for the LCM query after the first query has
            // returned; only the flag, the types and the ids change.
            filtro.EhLancamentoLcm = true;
            filtro.Tipos = listaLcm.GroupBy(x => x.TipoDeDocumentoId).Select(x => x.Key.To<int>()).ToList();
            filtro.DocumentoIds = listaLcm.Select(x => x.DocumentoId.To<int>()).ToList();
            
            var listagemLcm = _servicoDeDocumentoImpressao.ObterPorLcm(empresaLocal, filtro);
            listagem.AddRange(listagemLcm);
            
            var listaLinhasAbertas = new List<AdminCreditoRemessaLinha>();
            
            // Only parcels with a positive balance count. Each is matched to a line by document id
            // as text, document type and parcel. The matched line gets the balance copied onto it
            // and is returned. Parcels without a matching line are skipped.
            foreach (var parcela in listagem.Where(x => x.SaldoDaParcela > 0))
            {
                var adminCreditoRemessaLinhaAnt =  boletosInclusao.
                    FirstOrDefault(x => x.DocumentoId == parcela.DocumentoId.ToString() && x.TipoDeDocumentoId == parcela.DocumentoTipo && x.ParcelaId == parcela.ParcelaId);
                
                if(adminCreditoRemessaLinhaAnt == null) continue;

                adminCreditoRemessaLinhaAnt.SaldoDaParcela = parcela.SaldoDaParcela;
                
                listaLinhasAbertas.Add(adminCreditoRemessaLinhaAnt);
            }
            return listaLinhasAbertas;
        }

        /// <summary>
        /// Reciprocity uses the general filter path; its extra payment-date search is done inside
        /// ObterPor.
        /// </summary>
        private List<AdminCreditoRemessaLinha> ObterBoletosDeReciprocidade(FiltroAdminCreditoRemessaLinha filtroRemessa)
        {
            return ObterPor(filtroRemessa).ToList();
        }
        
        public List<AdminCreditoRemessaLinha> ObterRemessaLinhasPor(int remessaId, int movimentoId)
        {
            return _todasAsAdminCreditoRemessaLinha.ObterPor(remessaId, movimentoId);
        }

        /// <summary>
        /// Builds one analysis transaction per line for the file generator. Partners are loaded
        /// once for all the lines' codes, with delivery address and fiscal data. A line whose
        /// partner is missing gets DateTime.MinValue as registration date and false as active.
        /// DataCompromisso and DataEmissao both come from the line's DataDocumento, and the
        /// convenio's inactivation date is used as the contract end.
        /// </summary>
        private List<TransacaoAnaliseCredito> ObterTransacaoAnaliseCredito(ConvenioAdminCredito convenio, AdminCreditoRemessa remessa)
        {
            var codigoParceiros = remessa.Linhas.Select(c => c.ParceiroCodigo).ToList();
            var parceirosAdmin = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(TipoDeEnderecoEnum.Entrega, codigoParceiros);
            return remessa.Linhas.Select(l => new TransacaoAnaliseCredito
            {
                DataVencimento = l.BoletoVencimento,
                DataCompromisso = l.DataDocumento,
                DataEmissao = l.DataDocumento,
                ValorCompromisso = l.ValorBoleto,
                NossoNumero = l.NossoNumero,
                DataPagamento = l.DataPagamento,
                DocumentoId = l.DocumentoId,
                Parcela = l.ParcelaId,
                DataTerminoContrato = convenio.DataInativacao,
                Sacado = ObterSacado(parceirosAdmin, l),
                DataCadastroCliente = parceirosAdmin.FirstOrDefault(p => p.Codigo == l.ParceiroCodigo)?.DataInicio ?? DateTime.MinValue,
                ClienteAtivo = parceirosAdmin.FirstOrDefault(p => p.Codigo == l.ParceiroCodigo)?.Ativo ?? false,
                SerialDaNf = l.SerialDaNf,
                CodigoOperacao = l.OperacaoId,
                ReservadoSerasa1 = l.ReservadoSerasa1,
                ReservadoSerasa2 = l.ReservadoSerasa2,
                ReservadoSerasa3 = l.ReservadoSerasa3,
            }).ToList();
        }

        /// <summary>
        /// An inscription stored on the line wins and yields an entity carrying only CnpjCpf and
        /// type: 14 characters after RemovaSimbolos means CNPJ, anything else CPF, so an 11-digit
        /// number is CPF. Otherwise the partner must be in the list, because its fields are read
        /// without a null check.
        /// </summary>
        private IEntidadeBancaria ObterSacado(List<Parceiro> parceiros, AdminCreditoRemessaLinha adminCreditoRemessaLinha)
        {
            var parceiro = parceiros.FirstOrDefault(p => p.Codigo == adminCreditoRemessaLinha.ParceiroCodigo);
            if (!string.IsNullOrEmpty(adminCreditoRemessaLinha.InscricaoSacado))
                return new EntidadeBancaria
                {
                    CnpjCpf = adminCreditoRemessaLinha.InscricaoSacado,
                    TipoDeInscricao =
                        adminCreditoRemessaLinha.InscricaoSacado.RemovaSimbolos().Length == 14
                            ? EnumTipoDeInscricaoGenerico.CNPJ
                            : EnumTipoDeInscricaoGenerico.CPF
                };
            // A non-blank CNPJ is preferred and sets the type to CNPJ. Otherwise the CPF is used
            // and the type is CPF, which is also the result when DadosFiscais is null, leaving
            // CnpjCpf null.
            var sacado = new EntidadeBancaria
            {
                CnpjCpf = string.IsNullOrEmpty(parceiro.DadosFiscais?.Cnpj?.Trim())
                        ? parceiro.DadosFiscais?.Cpf?.LimparCpf()
                        : parceiro.DadosFiscais?.Cnpj?.LimparCnpj(),
                TipoDeInscricao = !string.IsNullOrEmpty(parceiro.DadosFiscais?.Cnpj?.Trim())
                                    ? EnumTipoDeInscricaoGenerico.CNPJ
                                    : EnumTipoDeInscricaoGenerico.CPF
            };

            if (parceiro.DadosFiscais != null)
            {
                sacado.EhEstrangeiro = parceiro.DadosFiscais.EhEstrangeiro;
            }    
                
            // Missing values become empty strings, with two exceptions: the name becomes a single
            // space, and Cep stays null when the address or its Cep is missing. Text address
            // fields go through NoAccents, and the Cep goes through RemoveCharacter with '-.'.
            sacado.Nome = parceiro.RazaoSocial ?? " ";
            sacado.TipoDeEndereco = parceiro.EnderecoPadraoPagamento?.TipoDeLogradouro?.NoAccents() ?? "";
            sacado.Endereco = parceiro.EnderecoPadraoPagamento?.Logradouro?.NoAccents() ?? "";
            sacado.NumeroDoEndereco = parceiro.EnderecoPadraoPagamento?.Numero?.NoAccents() ?? "";
            sacado.ComplementoDoEndereco = parceiro.EnderecoPadraoPagamento?.Complemento?.NoAccents() ?? "";
            sacado.BairroDoFavorecido = parceiro.EnderecoPadraoPagamento?.Bairro?.NoAccents() ?? "";
            sacado.Cidade = parceiro.EnderecoPadraoPagamento?.Municipio?.Nome ?? "";
            sacado.Uf = parceiro.EnderecoPadraoPagamento?.Estado ?? "";
            sacado.Cep = parceiro.EnderecoPadraoPagamento?.Cep?.RemoveCharacter("-.", "");
            sacado.Telefone = parceiro.Telefone1 ?? "";
            sacado.Telefone2 = parceiro.Telefone2 ?? "";
            sacado.Celular = parceiro.Celular ?? "";
            sacado.EnderecoDeEmail = parceiro.Email ?? "";
            return sacado;
        }

        /// <summary>
        /// Runs the filter query, then widens it. For Pefin it adds Rejeitado lines not already
        /// listed. For Reciprocidade with an emission range, it adds lines whose payment date falls
        /// in that range. Both branches change the caller's filtro object. After a Pefin call,
        /// TipoMovimentoId is 0 and StatusAdmEnum holds only Rejeitado. After a Reciprocidade call,
        /// the emission range has moved into the payment range.
        /// </summary>
        public List<AdminCreditoRemessaLinha> ObterPor(FiltroAdminCreditoRemessaLinha filtro)
        {
            var lstFiltroBoleto = ObterListaDeFiltros(filtro);
            var remessaLinhas = _todasAsAdminCreditoRemessaLinha.ObterPor(lstFiltroBoleto.ToArray());
            if (filtro.TipoMovimentoId == (int)EnumTipoDeMovimentoGenerico.Pefin)
            {
                remessaLinhas.AddRange(ObterRemessaPefin(filtro, remessaLinhas));
            }
            else if (filtro.TipoMovimentoId == (int)EnumTipoDeMovimentoGenerico.Reciprocidade && (filtro.EmissaoFinal.HasValue || filtro.EmissaoInicio.HasValue))
            {
                remessaLinhas.AddRange(ObterRemessaReciprocidade(filtro, remessaLinhas));
            }

            return remessaLinhas;
        }

        /// <summary>
        /// This second Pefin query excludes the slips already found and asks for Rejeitado status
        /// only. Setting TipoMovimentoId to 0 drops the movement criterion, while other criteria
        /// from the caller, such as partner or due dates, still apply.
        /// </summary>
        private List<AdminCreditoRemessaLinha> ObterRemessaPefin(FiltroAdminCreditoRemessaLinha filtro, List<AdminCreditoRemessaLinha> listaRemessa)
        {
            filtro.BoletosNaoListaveis = listaRemessa.Select(x => x.BoletoId).ToList();
            filtro.StatusAdmEnum = new List<AdminCreditoStatusEnum>() {AdminCreditoStatusEnum.Rejeitado };
            filtro.TipoMovimentoId = 0;
            var lstFiltroBoleto = ObterListaDeFiltros(filtro);
            return _todasAsAdminCreditoRemessaLinha.ObterPor(lstFiltroBoleto.ToArray());
        }

        private List<AdminCreditoRemessaLinha> ObterRemessaReciprocidade(FiltroAdminCreditoRemessaLinha filtro, List<AdminCreditoRemessaLinha> listaRemessa)
        {
            var lstFiltroBoleto = ObterNovaListaDeFiltros(filtro, listaRemessa);
            return _todasAsAdminCreditoRemessaLinha.ObterPor(lstFiltroBoleto.ToArray());
        }

        /// <summary>
        /// The emission range is copied into the payment range and then cleared, so the second
        /// Reciprocidade query matches by payment date instead and excludes the slips already
        /// found.
        /// </summary>
        private List<IFiltraAdminCreditoRemessaLinha> ObterNovaListaDeFiltros(FiltroAdminCreditoRemessaLinha filtro, List<AdminCreditoRemessaLinha> listaRemessa)
        {
            filtro.BoletosNaoListaveis = listaRemessa.Select(x => x.BoletoId).ToList();
            filtro.PagamentoInicio = filtro.EmissaoInicio;
            filtro.PagamentoFinal = filtro.EmissaoFinal;
            filtro.EmissaoInicio = null;
            filtro.EmissaoFinal = null;
            return ObterListaDeFiltros(filtro);
        }
        
        /// <summary>
        /// Adds one filter for each criterion that is set; a null filtro gives an empty list. A
        /// date range is added when either end is set, so open-ended ranges work. OperacaoId,
        /// StatusAdmEnum, StatusBoletoEnum, NossosNumeros and BoletosNaoListaveis must be non-null,
        /// since Any is called on them. Because the filter objects are shared fields, a list built
        /// earlier sees the values of any later call.
        /// </summary>
        private List<IFiltraAdminCreditoRemessaLinha> ObterListaDeFiltros(FiltroAdminCreditoRemessaLinha filtro)
        {
            var listaDeFiltros = new List<IFiltraAdminCreditoRemessaLinha>();
            
            if (filtro == null) return listaDeFiltros;

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtrosPorParceiro.ParceiroCodigo = filtro.ParceiroCodigo;
                listaDeFiltros.Add(_filtrosPorParceiro);
            }
            
            if (filtro.VencimentoInicio != null || filtro.VencimentoFinal != null)
            {
                _filtrosPorVencimento.DataDeInicio = filtro.VencimentoInicio;
                _filtrosPorVencimento.DataDeTermino = filtro.VencimentoFinal;
                listaDeFiltros.Add(_filtrosPorVencimento);
            }
            
            if (filtro.EmissaoInicio != null || filtro.EmissaoFinal != null)
            {
                _filtrosPorEmissao.DataDeInicio = filtro.EmissaoInicio;
                _filtrosPorEmissao.DataDeTermino = filtro.EmissaoFinal;
                listaDeFiltros.Add(_filtrosPorEmissao);
            }

            if (filtro.PagamentoInicio != null || filtro.PagamentoFinal != null)
            {
                _filtrosPorPagamento.DataDeInicio = filtro.PagamentoInicio;
                _filtrosPorPagamento.DataDeTermino = filtro.PagamentoFinal;
                listaDeFiltros.Add(_filtrosPorPagamento);
            }

            if (!string.IsNullOrEmpty(filtro.MeioDePagamento))
            {
                _filtrosPorMeioPagamento.MeioDePagamento = filtro.MeioDePagamento;
                listaDeFiltros.Add(_filtrosPorMeioPagamento);
            }

            if (filtro.OperacaoId.Any())
            {
                _filtrosPorOperacao.OperacaoId = filtro.OperacaoId;
                listaDeFiltros.Add(_filtrosPorOperacao);
            }
            
            if (filtro.StatusAdmEnum.Any())
            {
                _filtrosPorStatusAdmCredito.StatusEnum = filtro.StatusAdmEnum;
                listaDeFiltros.Add(_filtrosPorStatusAdmCredito);
            }

            if (filtro.StatusBoletoEnum.Any())
            {
                _filtrosPorStatusBoleto.BoletoStatus = filtro.StatusBoletoEnum;
                listaDeFiltros.Add(_filtrosPorStatusBoleto);
            }

            if (filtro.NossosNumeros.Any())
            {
                _filtrosPorNossoNumero.NossosNumeros = filtro.NossosNumeros;
                listaDeFiltros.Add(_filtrosPorNossoNumero);
            }

            if (filtro.BoletosNaoListaveis.Any())
            {
                _filtrosPorBoletosNaoListaveis.BoletosNaoListaveis = filtro.BoletosNaoListaveis;
                listaDeFiltros.Add(_filtrosPorBoletosNaoListaveis);
            }

            // TipoMovimentoId 0 means no movement criterion, which ObterRemessaPefin relies on.
            if (filtro.TipoMovimentoId != 0)
            {
                _filtrosPorMovimento.MovimentoId = filtro.TipoMovimentoId;
                listaDeFiltros.Add(_filtrosPorMovimento);
            }

            return listaDeFiltros;
        }

        /// <summary>
        /// Builds reconciliation lines from a return file. Its occurrences are matched to
        /// collection slips by NF serial, parcel and due date. Matched slips become lines built
        /// from slip data, and unmatched occurrences become lines flagged NaoIdentificado. The
        /// return is then marked Vinculado. The occurrence list must not be empty, because its
        /// first and last elements are dereferenced.
        /// </summary>
        public List<AdminCreditoRemessaLinha> ObterAdminCreditoRemessaLinhaDe(AdminCreditoRetorno adminCreditoRetorno)
        {
            var lista = new List<AdminCreditoRemessaLinha>();

            var adminCreditoRetornoOcorrencias = _servicoAdminCreditoRetorno.ObterOcorrencias(adminCreditoRetorno.Codigo);

            // The slip query's due-date range runs from the earliest to the latest occurrence due
            // date, which narrows the search before the exact matching below.
            var primeiroXBoletoPorVencimento = adminCreditoRetornoOcorrencias.OrderBy(x => x.DataVencimento);
            var vencimentoInicio = primeiroXBoletoPorVencimento.FirstOrDefault().DataVencimento;
            var vencimentoFinal = primeiroXBoletoPorVencimento.LastOrDefault().DataVencimento;

            // Occurrence serials may carry a suffix after '/'. Only the part before the first '/'
            // is searched, so '1234/1' is looked up as '1234'.
            var serialsNf =
                adminCreditoRetornoOcorrencias.Select(O => O.SerialDaNf.Split('/')[0]).ToList();

            var boletosParaRemessa = _servicoDeBoletoDeCobranca.ObterPor(new FiltroBoletoCobranca
            {
                NumerosSerial = serialsNf,
                VencimentoInicio = vencimentoInicio,
                VencimentoFinal = vencimentoFinal
            });

            // Matched slips compare the split occurrence serial against the slip serial, the same
            // way as the unmatched set below.
            var boletosEncontrados =
                boletosParaRemessa.Where(
                    b =>
                        adminCreditoRetornoOcorrencias.Exists(
                            o => o.SerialDaNf.Split('/')[0] == b.SerialDaNf 
                                 && o.ParcelaId == b.ParcelaId && (o.DataVencimento == b.DataVencimento))).ToList();

            // An occurrence with no slip of the same base serial, parcel and due date becomes a
            // line of its own.
            var ocorrenciaNaoEncontradas =
                adminCreditoRetornoOcorrencias.Where(
                    o =>
                        !boletosParaRemessa.Exists(
                            b => b.SerialDaNf == o.SerialDaNf.Split('/')[0] 
                                 && b.ParcelaId == o.ParcelaId && (b.DataVencimento == o.DataVencimento))).ToList();

            lista.AddRange(ObterAdminCreditoLinhasDe(boletosEncontrados, adminCreditoRetornoOcorrencias));
            lista.AddRange(ObterLinhaOcorremciaNaoEncontas(ocorrenciaNaoEncontradas));

            // The return is marked Vinculado as soon as the lines are built, before the caller
            // saves any remittance; Remover sets it back to Livre.
            _servicoAdminCreditoRetorno.AtualizarStatusDeVinculo(adminCreditoRetorno.Codigo,
               (int)TipoVinculoRemCreditoEnum.Vinculado);

            return lista;
        }

        /// <summary>
        /// Lines for unmatched occurrences use the occurrence code as BoletoId and carry no
        /// DocumentoId or company. The parcel is read from the nosso número after the first '/', so
        /// '000123/2' gives 2 and a number without '/' gives 0. DataVencimento and DataEmissao must
        /// have values, since .Value throws otherwise. The result is lazy and is enumerated by
        /// AddRange.
        /// </summary>
        private IEnumerable<AdminCreditoRemessaLinha> ObterLinhaOcorremciaNaoEncontas(
            IEnumerable<AdminCreditoRetornoOcorrencia> ocorenciaNaoEncontradas)
        {
            return ocorenciaNaoEncontradas.Select(c => new AdminCreditoRemessaLinha
            {
                BoletoId = c.Codigo,
                AdminCreditoStatus = (int)AdminCreditoStatusEnum.RemessaDeConcilacao,
                ValorBoleto = c.ValorCompromisso,
                ValorParcela = c.ValorCompromisso,
                BoletoVencimento = c.DataVencimento.Value,
                DataDocumento = c.DataEmissao.Value,
                NossoNumero = c.NossoNumero,
                ParcelaId = (c.NossoNumero.Split('/').ElementAtOrDefault(1) ?? "0").To<int>(),
                ParceiroCodigo = c.ParceiroCodigo,
                ParceiroNome = c.ParceiroNome,
                MovimentoId = (int)EnumTipoDeMovimentoGenerico.Detalhes,
                SerialDaNf = c.SerialDaNf,
                InscricaoSacado = c.InscricaoSacado,
                NaoIdentificado = true,
                ReservadoSerasa1 = c.ReservadoSerasa1,
                ReservadoSerasa2 = c.ReservadoSerasa2,
                ReservadoSerasa3 = c.ReservadoSerasa3,
            });
        }

        /// <summary>
        /// Sacado inscription and the reserved fields come from the first occurrence whose serial
        /// before the first '/' is the same. FirstOrDefault can return null here, and then the
        /// member access throws.
        /// </summary>
        private List<AdminCreditoRemessaLinha> ObterAdminCreditoLinhasDe(
            List<BoletoDeCobranca> boletosParaRemessa,
            List<AdminCreditoRetornoOcorrencia> adminCreditoRetornoOcorrencias)
        {
            // Produces one line per matched slip. Amounts, dates and identity come from the slip,
            // and the movement is fixed to Detalhes. DocumentoId is converted to text to fit the
            // line's string field. Each of the four occurrence lookups scans the whole list again.
            return boletosParaRemessa.Select(c => new AdminCreditoRemessaLinha()
            {
                CotasAReceberId = c.CodigoDoContasReceber,
                BoletoId = c.Codigo,
                BoletoStatus = c.Status,
                AdminCreditoStatus = (int)AdminCreditoStatusEnum.RemessaDeConcilacao,
                ValorBoleto = c.ValorDocumento,
                ValorParcela = c.ValorDaParcela,
                BoletoVencimento = c.DataVencimento,
                EmpresaId = c.EmpresaId,
                DataPagamento = c.DataDoPagamento,
                DataDocumento = c.DataDocumento,
                MeioDePagamento = c.MeioDePagamento,
                NossoNumero = c.NossoNumero,
                TipoDeDocumentoId = c.TipoDeDocumento,
                ParcelaId = c.ParcelaId,
                ParceiroCodigo = c.ParceiroCodigo,
                ParceiroNome = c.ParceiroNome,
                MovimentoId = (int)EnumTipoDeMovimentoGenerico.Detalhes,
                SerialDaNf = c.SerialDaNf,
                InscricaoSacado = adminCreditoRetornoOcorrencias.FirstOrDefault(b => c.SerialDaNf == b.SerialDaNf.Split('/')[0])
                    .InscricaoSacado,
                ReservadoSerasa1 = adminCreditoRetornoOcorrencias.FirstOrDefault(b => c.SerialDaNf == b.SerialDaNf.Split('/')[0])
                    .ReservadoSerasa1,
                ReservadoSerasa2 = adminCreditoRetornoOcorrencias.FirstOrDefault(b => c.SerialDaNf == b.SerialDaNf.Split('/')[0])
                    .ReservadoSerasa2,
                ReservadoSerasa3 = adminCreditoRetornoOcorrencias.FirstOrDefault(b => c.SerialDaNf == b.SerialDaNf.Split('/')[0])
                    .ReservadoSerasa3,
                DocumentoId = c.DocumentoId.ToString()
            }).ToList();
        }
    }
}
