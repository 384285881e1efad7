/*
 * Turns parsed bank statement transactions into processing lines, and supplies the helpers that
 * import needs. For each transaction it finds the branch, looks up the posting category by
 * occurrence code and normalizes fields in place on the transaction. It then builds a line from
 * transaction and category data, optionally overriding project and dimensions from a category
 * account. The branch list from ObterListaDeFiliais is shared with the check that rejects files
 * whose inscriptions match no branch. Other helpers create the processing header and name the user
 * or machine running the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Tipos.Extensoes;
using System.IO;


namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        /// <summary>
        /// All lines are collected locally and appended only at the end. If a missing category
        /// throws, no line from this call reaches extratoProcessamento.Linhas, though the
        /// categories' Contas have already been filled.
        /// </summary>
        private void ObterLinhasDaImportacaoDeMovimentoDeExtratoBancario(ExtratoConfiguracao extratoConfiguracao,
            ExtratoProcessamento extratoProcessamento, List<ExtratoTransacao> listaExtratoTransacao, List<ExtratoConfiguracaoCategoria> categoriasDeLancamento,
            ILayoutDeExtrato layout = null, IExtratoBancarioOnlineApi extratoBancarioOnlineApi = null)
        {
            var linhas = new List<ExtratoProcessamentoLinha>();
            var filiais = ObterListaDeFiliais();
            // This description is used only in the missing-category error. Without a layout it
            // comes from the online API, and with neither it is just " - ".
            var descricaoDoLayout = $"{layout?.CodigoDoLayout} - {layout?.DescricaoDoLayout}";
            if (layout == null)
            {
                descricaoDoLayout = $"{extratoBancarioOnlineApi?.CodigoApi} - {extratoBancarioOnlineApi?.DescricaoApi}";
            }

            // Loads the accounts of every category in one query and then hands each category its
            // own subset by CategoriaId. The category passed to ObterContaContasDaCategoria below
            // therefore already carries its Contas.
            var idsCategorias = categoriasDeLancamento.Select(x => x.Id).ToArray();
            var contasDasCategorias = _todosOsExtratoConfiguracaoCategoriaConta.ObterTodosPor(idsCategorias);
            categoriasDeLancamento.ForEach(x =>
            {
                x.Contas = contasDasCategorias.Where(c => c.CategoriaId == x.Id).ToList();
            });

            for (var contadorDeTransacao = 0; contadorDeTransacao < listaExtratoTransacao.Count; contadorDeTransacao++)
            {
                var transacao = listaExtratoTransacao[contadorDeTransacao];
                // Match by CNPJ stripped of symbols first, then by CPF padded to 14 digits.
                // Example: CPF "123.456.789-01" becomes "00012345678901" before being compared
                // with Inscricao. Branches with an empty document are skipped.
                var filial = filiais.Where(x => !string.IsNullOrEmpty(x.Cnpj)).FirstOrDefault(x => x.Cnpj.RemovaSimbolos().Equals(transacao.Inscricao));
                if (filial == null) filial = filiais.Where(x => !string.IsNullOrEmpty(x.Cpf)).FirstOrDefault(x => x.Cpf.RemovaSimbolos().PadLeft(14, '0').Equals(transacao.Inscricao));

                // The bank-account fallback runs only when the transaction has no inscription. The
                // configured accounts are loaded once and kept on the configuration for later
                // transactions, and only branches with a CNPJ can match by code.
                if (filial == null && string.IsNullOrEmpty(transacao.Inscricao))
                {
                    if (!extratoConfiguracao.Contas.Any())
                        extratoConfiguracao.Contas = _todosOsExtratoConfiguracaoContas.ObterTodosPor(new[] { extratoConfiguracao.Id });
                    var contaBancariaFilial = ObterContaBancariaDaFilial(extratoConfiguracao, transacao);
                    if (contaBancariaFilial != null)
                        filial = filiais.Where(x => !string.IsNullOrEmpty(x.Cnpj)).FirstOrDefault(x => x.Codigo == contaBancariaFilial.CodigoDaFilial);
                }

                // With this flag set, unmatched transactions are dropped silently. Otherwise they
                // are kept with branch code 0 and a null CNPJ.
                if (filial == null && extratoConfiguracao.NaoImportarLoteDeExtratoDeFilialNaoCadastrada)
                    continue;

                var categoria = categoriasDeLancamento.FirstOrDefault(x => x.CategoriaCodigo == transacao.TipoOcorrencia?.Trim());
                // This throws both when no category matches the trimmed occurrence code and when
                // the matched category has a null code, so one unknown occurrence aborts the whole
                // call.
                if (categoria?.CategoriaCodigo == null)
                    throw new Exception($"Categoria de Lançamento [{transacao.TipoOcorrencia?.Trim()}], não cadastrada para o banco [{extratoConfiguracao.BancoCodigo} - {extratoConfiguracao.BancoNome}], para o Layout [{descricaoDoLayout}]" +
                              $"\nInformação: Histórico do Lançamento [{transacao.Historico}] ");

                // The history is built before the conversions below, so it uses the raw Documento
                // with its leading zeros. FormataBancoOrigem runs before
                // FormataAgenciaEContaOrigem, so it tests the origin agency and account as they
                // came from the file.
                var historico = FormatarHistorico(extratoConfiguracao, transacao);
                ConverterAgenciaEConta(transacao);
                ConverteConvenio(transacao);
                ConverteNumeroDocumento(transacao);
                FormataBancoOrigem(extratoConfiguracao.BancoCodigo, transacao);
                FormataAgenciaEContaOrigem(transacao);
                var tipoOperacao = ObterTipoDeLancamento(transacao, categoria);

                // Documento is cut to 50 characters and normalized for display.
                // CodigoIdentificadorExtrato keeps the converted but otherwise untouched document.
                var linha = new ExtratoProcessamentoLinha
                {
                    CodigoDaFilial = filial?.Codigo ?? 0,
                    CnpjFilial = filial?.Cnpj,
                    Convenio = transacao.Convenio,
                    DataContabil = transacao.DataContabil,
                    DataLancamento = transacao.DataLancamento,
                    Banco = transacao.Banco,
                    Agencia = transacao.Agencia,
                    Conta = transacao.Conta,
                    TipoDeInscricao = transacao.TipoInscricao,
                    NumeroDaInscricao = transacao.Inscricao,
                    Documento = transacao.Documento.MaxLength(50)?.Trim().ToUpper().RemoverAcentos().RemovaSimbolos(),
                    ComplementoDocumento =transacao.ComplementoDocumento?.Trim().ToUpper().RemoverAcentos().RemovaSimbolos(),
                    NumeroLancamento = transacao.NumeroLancamento?.Trim().ToUpper().RemoverAcentos().RemovaSimbolos(),
                    Categoria = (categoria.CategoriaCodigo?.Trim() + " - " + categoria.CategoriaDescricao?.Trim()).Trim().ToUpper().RemoverAcentos(),
                    Historico = historico?.ToUpper().RemoverAcentos().RemovaSimbolos(),
                    Ocorrencia = transacao.TipoOcorrencia,
                    ValorLancamento = transacao.ValorLancamento,
                    BancoOrigem = transacao.BancoOrigem,
                    AgenciaOrigem = transacao.AgenciaOrigem,
                    ContaOrigem = transacao.ContaOrigem,
                    TipoDeOperacaoEnum = tipoOperacao,
                    TipoDeLancamentoEnum = categoria.TipoLancamentoEnum,
                    OrigemDaContraPartidaEnum = categoria.OrigemDaContaContabilEnum,
                    CriterioDaConciliacaoEnum = categoria.CriterioConciliacaoEnum,
                    TransacaoIdentificadaEnum = categoria.TransacaoIdentificadaEnum,
                    Projeto = categoria.Projeto,
                    Dimensao1 = categoria.Dimensao1,
                    Dimensao2 = categoria.Dimensao2,
                    Dimensao3 = categoria.Dimensao3,
                    Dimensao4 = categoria.Dimensao4,
                    Dimensao5 = categoria.Dimensao5,
                    ItemFormularioPadrao = categoria.ItemDeFormularioPadrao,
                    SaldoInicial = transacao.SaldoInicial,
                    CodigoIdentificadorExtrato = transacao.Documento,
                    TipoGerarCreditoRegistroNaoIdentificadoEnum = categoria.TipoGerarCreditoRegistroNaoIdentificadoEnum,
                };
                // When the counterpart comes from the category account, a matching account
                // replaces the project and all five dimensions. If none is found, the category's
                // values stay.
                if (linha.OrigemDaContraPartidaEnum == ExtratoOrigemDaContaContabilEnum.OrigemContaDaCategoria)
                {
                    var contaDaCategoria = ObterContaContasDaCategoria(linha, categoria, extratoConfiguracao);
                    if (contaDaCategoria != null)
                    {
                        linha.Projeto = contaDaCategoria.Projeto;
                        linha.Dimensao1 = contaDaCategoria.Dimensao1;
                        linha.Dimensao2 = contaDaCategoria.Dimensao2;
                        linha.Dimensao3 = contaDaCategoria.Dimensao3;
                        linha.Dimensao4 = contaDaCategoria.Dimensao4;
                        linha.Dimensao5 = contaDaCategoria.Dimensao5;
                    }
                }

                linhas.Add(linha);
            }

            extratoProcessamento.Linhas.AddRange(linhas);
        }

        /// <summary>
        /// Bank codes must match exactly. The transaction account, without formatting, is
        /// left-padded to the configured account's length: configured "00012345" matches
        /// transaction "12345". With the agency option on, only the part before '-' is compared the
        /// same way, and an empty transaction agency matches any agency. Returns the first match or
        /// null.
        /// </summary>
        private ExtratoConfiguracaoContas ObterContaBancariaDaFilial(ExtratoConfiguracao extratoConfiguracao, ExtratoTransacao transacao)
        {
            var usarAgencia = extratoConfiguracao != null && extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria;
            var agenciaLinha = transacao.Agencia?.Split('-')[0].RemoverFormatacao() ?? string.Empty;
            var contaLinha = transacao.Conta?.RemoverFormatacao() ?? string.Empty;
            var contasBancarias = extratoConfiguracao.Contas;

            return usarAgencia ? contasBancarias.FirstOrDefault(c =>
                   c.BancoCodigo == transacao.Banco
                   &&
                   ((c.Agencia?.Split('-')[0] == agenciaLinha.PadLeft(c.Agencia?.Split('-')[0].Length ?? 0, '0')) || string.IsNullOrEmpty(transacao.Agencia))
                   &&
                   c.Conta?.RemoverFormatacao() == contaLinha.PadLeft(c.Conta.RemoverFormatacao()?.Length ?? 0, '0')) : contasBancarias.FirstOrDefault(c =>
                   c.BancoCodigo == transacao.Banco
                   && c.Conta?.RemoverFormatacao() == contaLinha.PadLeft(c.Conta?.RemoverFormatacao().Length ?? 0, '0'));
        }

        /// <summary>
        /// Keeps only digits and parses them as a number to drop leading zeros, so "0012-3" gives
        /// "00123" and then "123". A value of zero becomes empty.
        /// </summary>
        private void FormataAgenciaEContaOrigem(ExtratoTransacao transacao)
        {
            string agencia;
            string conta;

            try
            {
                // Convert.ToInt64 throws on an empty digit string or on overflow. The catch then
                // restores both raw origin values, even if one of them converted fine.
                agencia = !string.IsNullOrEmpty(transacao.AgenciaOrigem) ? Convert.ToInt64(transacao.AgenciaOrigem.SomenteNumeros()).ToString() : string.Empty;
                agencia = agencia.To<long>() > 0 ? agencia : string.Empty;

                conta = !string.IsNullOrEmpty(transacao.ContaOrigem) ? Convert.ToInt64(transacao.ContaOrigem.SomenteNumeros()).ToString() : string.Empty;
                conta = conta.To<long>() > 0 ? conta : string.Empty;

                // For the CDB occurrence from bank "341" with an agency present, an empty account
                // becomes the string form of zero instead of empty.
                if (transacao.TipoOcorrencia.Equals(Ocorrencia206Cdb) && transacao.BancoOrigem.Equals("341") && !string.IsNullOrEmpty(agencia))
                    conta = string.IsNullOrEmpty(conta) ? 0m.To<string>() : conta;
            }
            catch
            {
                agencia = transacao.AgenciaOrigem;
                conta = transacao.ContaOrigem;
            }

            transacao.AgenciaOrigem = agencia;
            transacao.ContaOrigem = conta;
        }

        private ExtratoTipoOperacaoEnum ObterTipoDeLancamento(ExtratoTransacao transacao, ExtratoConfiguracaoCategoria categoria)
        {
            // When the file carries the operation type, its TipoLancamento number is cast straight
            // to the enum. Otherwise the category's type is used.
            return transacao.TipoOperacaoVemDoArquivo ? (ExtratoTipoOperacaoEnum)transacao.TipoLancamento : categoria.TipoOperacaoEnum;
        }

        /// <summary>
        /// Trace with every flag on: Historico "PIX", Documento "001", complement "X", code "55".
        /// This gives "PIX 001", then "PIX 001 X", then "55 PIX 001 X". The result is cut to 240
        /// characters and trimmed, and the final Trim removes the leading space left by a null
        /// code.
        /// </summary>
        private static string FormatarHistorico(ExtratoConfiguracao extratoConfiguracao,
            ExtratoTransacao transacao)
        {
            var historico = transacao.Historico?.Trim();

            if (extratoConfiguracao.ConcatenarHistoricoComNrDocumentoNoRetorno)
                historico = (transacao.Historico?.Trim() + " " + transacao.Documento?.Trim()).Trim();

            if (extratoConfiguracao.ConcatenarDescricaoHistoricoComplamentoExtrato)
                historico = (historico?.Trim() + " " + transacao.ComplementoDocumento?.Trim()).Trim();

            if (extratoConfiguracao.ConcatenarCodigoLancamentoHistorico)
                historico = transacao.NumeroLancamento?.Trim() + " " + historico?.Trim();

            historico = historico?.Length > 240 ? historico.Substring(0, 240) : historico;
            return historico?.Trim();
        }

        /// <summary>
        /// Numeric documents lose their leading zeros: "000123" becomes "123". Text or overflowing
        /// values stay as they are, and a null document becomes "0" because Convert.ToInt64 of a
        /// null string returns zero.
        /// </summary>
        private void ConverteNumeroDocumento(ExtratoTransacao transacao)
        {
            string documento;

            try
            {
                documento = Convert.ToInt64(transacao.Documento).ToString();
            }
            catch
            {
                documento = transacao.Documento;
            }

            transacao.Documento = documento;
        }

        /// <summary>
        /// Same rule as the document number: leading zeros are dropped, non-numeric values are kept
        /// and null becomes "0".
        /// </summary>
        private void ConverteConvenio(ExtratoTransacao transacao)
        {
            string convenio;

            try
            {
                convenio = Convert.ToInt64(transacao.Convenio).ToString();
            }
            catch
            {
                convenio = transacao.Convenio;
            }

            transacao.Convenio = convenio;
        }

        /// <summary>
        /// The agency is parsed to drop leading zeros. An account containing '-' only has its
        /// leading zeros trimmed ("0001234-5" becomes "1234-5"), while other accounts are parsed.
        /// Any failure, such as an empty account, restores both original values.
        /// </summary>
        private static void ConverterAgenciaEConta(ExtratoTransacao transacao)
        {
            string agencia;
            string conta;

            try
            {
                agencia = !string.IsNullOrEmpty(transacao.Agencia) ? Convert.ToInt64(transacao.Agencia).ToString() : string.Empty;
                conta = transacao.Conta.Contains('-') ? transacao.Conta.TrimStart('0') : Convert.ToInt64(transacao.Conta ?? "").ToString();
            }
            catch
            {
                agencia = transacao.Agencia;
                conta = transacao.Conta;
            }

            transacao.Agencia = agencia;
            transacao.Conta = conta;
        }

        private void FormataBancoOrigem(string codigoBancoDoArquivo, ExtratoTransacao transacao)
        {
            // A bank code whose digits read as nonzero is kept, and so is a null one, since a null
            // comparison is not equal to 0.
            if (transacao.BancoOrigem?.SomenteNumeros()?.To<long>() != 0)
                return;

            // A zero bank code is replaced by the file's bank only when both origin agency and
            // account are nonzero. Otherwise it is cleared.
            if (transacao.AgenciaOrigem?.SomenteNumeros()?.To<long>() > 0 && transacao.ContaOrigem?.SomenteNumeros()?.To<long>() > 0)
            {
                transacao.BancoOrigem = codigoBancoDoArquivo;
                return;
            }

            transacao.BancoOrigem = string.Empty;
        }

        private void ValidaCnpjsDoArquivoComAsFiliaisDoSap(List<ExtratoTransacao> extratoTransacoes, string fileName, ExtratoConfiguracao extratoConfiguracao)
        {
            // Skipped when unmatched branches are to be dropped, because the line builder then
            // filters them itself.
            if (extratoConfiguracao.NaoImportarLoteDeExtratoDeFilialNaoCadastrada)
                return;

            // Collects the distinct nonzero inscriptions in the file, padded to 14 digits. A null
            // inscription reads as "0" and is excluded.
            var cnpjsDoArquivo =
                (from linhaCnab in extratoTransacoes
                 where (linhaCnab.Inscricao?.Trim() ?? "0").To<double>() > 0
                 select linhaCnab.Inscricao.Trim().PadLeft(14, '0') into x
                 group x by x).Select(x => x.Key).ToList();

            var filiais = ObterListaDeFiliais();
            var cnpjECpfsDasFiliais = (from f in filiais
                                       where !string.IsNullOrEmpty(f.Cnpj)
                                       select f.Cnpj.RemovaSimbolos() into x
                                       group x by x).Select(x => x.Key).ToList();

            // CPFs are padded to 14 digits so they compare like file inscriptions. CNPJs are only
            // stripped of symbols.
            cnpjECpfsDasFiliais.AddRange((from f in filiais
                                          where !string.IsNullOrEmpty(f.Cpf)
                                          select f.Cpf.RemovaSimbolos().PadLeft(14, '0') into x
                                          group x by x).Select(x => x.Key).ToList());

            var cnpjsNaoExistemNasFiliais = cnpjsDoArquivo.Where(x => !cnpjECpfsDasFiliais.Contains(x)).ToList();

            if (!cnpjsNaoExistemNasFiliais.Any())
                return;

            var cnpjsParaMostrarNoErro = string.Join(",", cnpjsNaoExistemNasFiliais.Select(x => x));

            // Lists every unmatched inscription at once, with only the file name and no directory.
            throw new Exception($"Não existem filiais cadastradas para os CNPJs[{cnpjsParaMostrarNoErro}], presentes no arquivo [{Path.GetFileName(fileName)}]");
        }

        private List<Filial> ObterListaDeFiliais()
        {
            var filiais = _todasAsFiliais.ObterSomenteComCnpjECpf();
            var empresa = _detalhesDaEmpresa.Obter();

            // The repository list is used only when multiple branches are enabled and the list is
            // not null. Otherwise the company itself stands as the single branch.
            if (filiais != null && empresa.MultiplasFiliaisAtivada)
                return filiais;

            filiais = new List<Filial>();
            var filialEmpresa = empresa.ConvertEmpresaEmFilial();
            filiais.Add(filialEmpresa);

            return filiais;
        }

        private ExtratoProcessamento ObterNovoExtratoProcessamento(string bancoCodigo, DateTime dataExtrato, string fileName, DateTime dataCriacaoArquivo, decimal saldoInicial, string hashArquivo = null)
        {
            // Every new header starts open, stamped with the server's current time and the process
            // user.
            var extratoProcessamento = new ExtratoProcessamento
            {
                BancoCodigo = bancoCodigo,
                DataDeCriacao = _dataDoServidor.DataAgora(),
                DataExtrato = dataExtrato,
                Descricao = fileName,
                StatusEnum = ExtratoProcessamentoStatusEnum.Aberto,
                UsuarioProcesso = ObterUsuarioDoProcesso(),
                DataArquivo = dataCriacaoArquivo,
                HashArquivo = hashArquivo,
                SaldoInicial = saldoInicial
            };

            return extratoProcessamento;
        }

        private string ObterUsuarioDoProcesso()
        {
            // Service runs are recorded as "SERVICO - " plus the machine name. Interactive runs
            // are recorded under the connected user's name.
            return ChamdoPeloServico ? "SERVICO - " + _informacoesAmbiente.NomeMaquina : _usuarioConectado.UserName;
        }
    }
}
