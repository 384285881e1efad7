/*
 * Decides where each journal-entry line built from a bank-statement line gets posted. It copies
 * the project and cost-center dimensions, and it picks the contra-account by looking up the
 * statement's origin bank account. That lookup searches the company's bank accounts, the partners'
 * bank accounts and the ledger accounts. The same logic exists twice, once for
 * LancamentoContabilLinha and once for PreLancamentoContabilLinha. Every branch also writes the
 * chosen value into the statement line's ContaContabilContraPartida, so the statement records what
 * was posted. ObterContaContasDaCategoria can replace the shared _extratoConfiguracao, and that
 * changes which lookup key the later contra-account calls use.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        #region Metodos Privados

        /// <summary>
        /// Copies a statement value only when it is non-empty, so an empty field leaves whatever
        /// the entry line already holds. Dimensao1 maps to CentroDeCusto with no suffix, and
        /// Dimensao2 to Dimensao5 map to CentroDeCusto2 to CentroDeCusto5.
        /// </summary>
        private void PreencherProjetoEDimessoes(LancamentoContabilLinha lancamentoContabilLinha, ExtratoProcessamentoLinha linhaExtrato)
        {
            if (!string.IsNullOrEmpty(linhaExtrato.Projeto)) lancamentoContabilLinha.Projeto = linhaExtrato.Projeto;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao1)) lancamentoContabilLinha.CentroDeCusto = linhaExtrato.Dimensao1;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao2)) lancamentoContabilLinha.CentroDeCusto2 = linhaExtrato.Dimensao2;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao3)) lancamentoContabilLinha.CentroDeCusto3 = linhaExtrato.Dimensao3;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao4)) lancamentoContabilLinha.CentroDeCusto4 = linhaExtrato.Dimensao4;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao5)) lancamentoContabilLinha.CentroDeCusto5 = linhaExtrato.Dimensao5;
        }
        /// <summary>
        /// Same mapping as PreencherProjetoEDimessoes but writes to a pre-entry line; the two
        /// methods need to stay in step.
        /// </summary>
        private void PreencherProjetoEDimessoesPreLancamento(PreLancamentoContabilLinha preLancamentoContabilLinha, ExtratoProcessamentoLinha linhaExtrato)
        {
            if (!string.IsNullOrEmpty(linhaExtrato.Projeto)) preLancamentoContabilLinha.Projeto = linhaExtrato.Projeto;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao1)) preLancamentoContabilLinha.CentroDeCusto = linhaExtrato.Dimensao1;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao2)) preLancamentoContabilLinha.CentroDeCusto2 = linhaExtrato.Dimensao2;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao3)) preLancamentoContabilLinha.CentroDeCusto3 = linhaExtrato.Dimensao3;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao4)) preLancamentoContabilLinha.CentroDeCusto4 = linhaExtrato.Dimensao4;
            if (!string.IsNullOrEmpty(linhaExtrato.Dimensao5)) preLancamentoContabilLinha.CentroDeCusto5 = linhaExtrato.Dimensao5;
        }

        /// <summary>
        /// Sets the contra side of an entry line from the statement line's origin bank data. It
        /// uses the company bank account's ledger account, or the transitory account when the
        /// company roots differ. A matched partner gives the partner code instead. Every other case
        /// gets the category account. Each outcome is mirrored into
        /// linha.ContaContabilContraPartida.
        /// </summary>
        private void PreencherContaDoLancamentoDaCategoria(LancamentoContabilLinha lancamentoContabilLinha, ExtratoProcessamentoLinha linha, string contaContabilDaCategoria, List<Banco> bancos, string contaTransitoriaCategoria)
        {
            // Normalises the origin account: trim, apply SomenteNumeros, parse as long and turn
            // back into a string, which drops leading zeros. For example, "000123" becomes "123".
            // Blank or null input gives an empty string.
            var contaOrigem = !string.IsNullOrEmpty(linha.ContaOrigem?.Trim()) ? (linha.ContaOrigem.Trim().SomenteNumeros().To<long>()).ToString() : string.Empty;
            // The agency is normalised the same way; it is used only when the configuration asks
            // for agency-based identification.
            var agenciaOrigem = !string.IsNullOrEmpty(linha.AgenciaOrigem?.Trim()) ? (linha.AgenciaOrigem.Trim().SomenteNumeros().To<long>()).ToString() : string.Empty;

            // The category account is checked first even when another account ends up being used,
            // because it is the fallback on most paths below.
            if (string.IsNullOrEmpty(contaContabilDaCategoria))
            {
                throw new Exception
                (
                    $"Faltando conta contra-partida, Processo: Adição de Lançamento Contábil, Conta contábil[{linha.ContaContabil}],{ $"Data[{linha.DataContabil}], Histórico[{linha.Historico}], Valor do Lançamento[{linha.ValorLancamento}]" }"
                );
            }

            // A line with no usable origin account, or one the statement marked as not identified,
            // goes straight to the category account.
            if (string.IsNullOrEmpty(contaOrigem?.Trim()) || linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.Nao)
            {
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }

            // Without an origin bank code no bank lookup is attempted, so a missing code falls
            // back instead of throwing.
            if (string.IsNullOrEmpty(linha.BancoOrigem))
            {
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }
            // The bank code must exist in the supplied list; otherwise the whole entry fails. The
            // bank's Pais and Codigo become part of the account lookup key.
            var banco = bancos.FirstOrDefault(b => b.Codigo == linha.BancoOrigem);
            if (banco == null) throw new Exception($"Banco de origem [{linha.BancoOrigem}] não encontrato no cadastros de bancos do SAP");

            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.ContaDaEmpresa)
            {
                // The key includes the normalised agency only when the configuration exists and
                // its flag is true. A null configuration uses the country, bank and account key
                // alone.
                var contaBancariaDaEmpresa = (_extratoConfiguracao != null && _extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria == true) ? _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, agenciaOrigem, contaOrigem) : _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);

                // An origin account that is not one of the company's accounts is treated like an
                // unidentified line.
                if (contaBancariaDaEmpresa == null)
                {
                    lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                    linha.ContaContabilContraPartida = contaContabilDaCategoria;
                    return;
                }

                // A matched company account must carry a linked ledger account, since that account
                // is what gets posted.
                if (string.IsNullOrEmpty(contaBancariaDaEmpresa.ContaContabil)) throw new Exception($"Conta bancária [{contaBancariaDaEmpresa.NumeroDaConta}] da emmpresa sem conta contábil vinculada");

                var contaContabilDoSap = _todasAsContaContabilDoSap.ObterPor(contaBancariaDaEmpresa.ContaContabil);

                // If the ledger account is not found, or has no branch CNPJ, no company comparison
                // is possible, so the bank's ledger account is used as is.
                if (string.IsNullOrEmpty(contaContabilDoSap?.CnpjFilial))
                {
                    lancamentoContabilLinha.ContaContabil = contaBancariaDaEmpresa.ContaContabil;
                    linha.ContaContabilContraPartida = contaBancariaDaEmpresa.ContaContabil;
                    return;
                }

                // Compares the first 8 characters after RemovaSimbolos, the CNPJ root shared by
                // all branches of a company. For example, "12.345.678/0001-90" and
                // "12.345.678/0002-71" both give "12345678", so the bank's ledger account is used.
                // A different root sends the amount to the transitory account. Both values need at
                // least 8 characters, otherwise Substring throws.
                var cnpjBase1 = contaContabilDoSap.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                var cnpjBase2 = linha.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                lancamentoContabilLinha.ContaContabil = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                linha.ContaContabilContraPartida = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                return;
            }

            // A partner match sets ParceiroCodigo rather than ContaContabil, and the partner code
            // is what gets recorded as the contra-account. Partner lookup never uses the agency.
            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.ContaDoParceiro)
            {
                var contaBancariaDoParceiro = _todasAsContasBancariasDoParceiro.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);

                if (contaBancariaDoParceiro != null)
                {
                    lancamentoContabilLinha.ParceiroCodigo = contaBancariaDoParceiro.CodigoDoParceiro;
                    linha.ContaContabilContraPartida = contaBancariaDoParceiro.CodigoDoParceiro;
                    return;
                }
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }
            // Company accounts are tried before partner accounts, so an account registered for
            // both resolves to the company branch.
            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.ContaDaEmpresaOuContaDoParceiro)
            {
                var contaBancariaDaEmpresa =
                    (_extratoConfiguracao != null && _extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria == true) ?
                        _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, agenciaOrigem, contaOrigem) : _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);
                // The company branch below repeats the ContaDaEmpresa rules: required ledger
                // account, then the CNPJ-root comparison.
                if (contaBancariaDaEmpresa != null)
                {
                    if (string.IsNullOrEmpty(contaBancariaDaEmpresa.ContaContabil)) throw new Exception($"Conta bancária [{contaBancariaDaEmpresa.NumeroDaConta}] da emmpresa sem conta contábil vinculada");
                    var contaContabilDoSap = _todasAsContaContabilDoSap.ObterPor(contaBancariaDaEmpresa.ContaContabil);

                    if (string.IsNullOrEmpty(contaContabilDoSap?.CnpjFilial))
                    {
                        lancamentoContabilLinha.ContaContabil = contaBancariaDaEmpresa.ContaContabil;
                        linha.ContaContabilContraPartida = contaBancariaDaEmpresa.ContaContabil;
                        return;
                    }

                    var cnpjBase1 = contaContabilDoSap.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                    var cnpjBase2 = linha.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                    lancamentoContabilLinha.ContaContabil = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                    linha.ContaContabilContraPartida = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                    return;
                }

                // Reached only when no company account matched; the partner key never includes the
                // agency.
                var contaBancariaDoParceiro = _todasAsContasBancariasDoParceiro.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);

                if (contaBancariaDoParceiro != null)
                {
                    lancamentoContabilLinha.ParceiroCodigo = contaBancariaDoParceiro.CodigoDoParceiro;
                    linha.ContaContabilContraPartida = contaBancariaDoParceiro.CodigoDoParceiro;
                    return;
                }
                // Neither company nor partner matched, so the category account is used.
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }
            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.Nao)
            {
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
            }
            // Any identification value not handled by the branches above ends with the category
            // account.
            lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
            linha.ContaContabilContraPartida = contaContabilDaCategoria;
        }
        /// <summary>
        /// Pre-entry counterpart of PreencherContaDoLancamentoDaCategoria with the same branches,
        /// exceptions and mirroring into linha.ContaContabilContraPartida; any rule change needs to
        /// be made in both.
        /// </summary>
        private void PreencherContaDoLancamentoDaCategoriaPreLancamento(PreLancamentoContabilLinha lancamentoContabilLinha, ExtratoProcessamentoLinha linha, string contaContabilDaCategoria, List<Banco> bancos, string contaTransitoriaCategoria)
        {
            // Leading zeros are dropped through the long round-trip, so "000123" is looked up as
            // "123".
            var contaOrigem = !string.IsNullOrEmpty(linha.ContaOrigem?.Trim()) ? (linha.ContaOrigem.Trim().SomenteNumeros().To<long>()).ToString() : string.Empty;
            var agenciaOrigem = !string.IsNullOrEmpty(linha.AgenciaOrigem?.Trim()) ? (linha.AgenciaOrigem.Trim().SomenteNumeros().To<long>()).ToString() : string.Empty;

            if (string.IsNullOrEmpty(contaContabilDaCategoria))
            {
                throw new Exception
                (
                    $"Faltando conta contra-partida, Processo: Adição de Lançamento Contábil, Conta contábil[{linha.ContaContabil}],{ $"Data[{linha.DataContabil}], Histórico[{linha.Historico}], Valor do Lançamento[{linha.ValorLancamento}]" }"
                );
            }

            // No origin account, or an unidentified line, gets the category account.
            if (string.IsNullOrEmpty(contaOrigem?.Trim()) || linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.Nao)
            {
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }

            if (string.IsNullOrEmpty(linha.BancoOrigem))
            {
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }
            // An unknown origin bank code throws rather than falling back.
            var banco = bancos.FirstOrDefault(b => b.Codigo == linha.BancoOrigem);
            if (banco == null) throw new Exception($"Banco de origem [{linha.BancoOrigem}] não encontrato no cadastros de bancos do SAP");

            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.ContaDaEmpresa)
            {
                // The agency becomes part of the key only when the configuration flag is true.
                var contaBancariaDaEmpresa = (_extratoConfiguracao != null && _extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria == true) ? _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, agenciaOrigem, contaOrigem) : _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);

                if (contaBancariaDaEmpresa == null)
                {
                    lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                    linha.ContaContabilContraPartida = contaContabilDaCategoria;
                    return;
                }

                if (string.IsNullOrEmpty(contaBancariaDaEmpresa.ContaContabil)) throw new Exception($"Conta bancária [{contaBancariaDaEmpresa.NumeroDaConta}] da emmpresa sem conta contábil vinculada");

                var contaContabilDoSap = _todasAsContaContabilDoSap.ObterPor(contaBancariaDaEmpresa.ContaContabil);

                if (string.IsNullOrEmpty(contaContabilDoSap?.CnpjFilial))
                {
                    lancamentoContabilLinha.ContaContabil = contaBancariaDaEmpresa.ContaContabil;
                    linha.ContaContabilContraPartida = contaBancariaDaEmpresa.ContaContabil;
                    return;
                }

                // The first 8 characters after RemovaSimbolos are the CNPJ root. Equal roots post
                // to the bank's ledger account, different roots to the transitory account.
                var cnpjBase1 = contaContabilDoSap.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                var cnpjBase2 = linha.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                lancamentoContabilLinha.ContaContabil = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                linha.ContaContabilContraPartida = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                return;
            }

            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.ContaDoParceiro)
            {
                var contaBancariaDoParceiro = _todasAsContasBancariasDoParceiro.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);

                if (contaBancariaDoParceiro != null)
                {
                    // A partner match fills ParceiroCodigo and leaves ContaContabil untouched.
                    lancamentoContabilLinha.ParceiroCodigo = contaBancariaDoParceiro.CodigoDoParceiro;
                    linha.ContaContabilContraPartida = contaBancariaDoParceiro.CodigoDoParceiro;
                    return;
                }
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }
            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.ContaDaEmpresaOuContaDoParceiro)
            {
                // Company accounts take precedence over partner accounts here as well.
                var contaBancariaDaEmpresa =
                    (_extratoConfiguracao != null && _extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria == true) ?
                        _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, agenciaOrigem, contaOrigem) : _todasAsContasBancariasDaEmpresa.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);
                if (contaBancariaDaEmpresa != null)
                {
                    if (string.IsNullOrEmpty(contaBancariaDaEmpresa.ContaContabil)) throw new Exception($"Conta bancária [{contaBancariaDaEmpresa.NumeroDaConta}] da emmpresa sem conta contábil vinculada");
                    var contaContabilDoSap = _todasAsContaContabilDoSap.ObterPor(contaBancariaDaEmpresa.ContaContabil);

                    if (string.IsNullOrEmpty(contaContabilDoSap?.CnpjFilial))
                    {
                        lancamentoContabilLinha.ContaContabil = contaBancariaDaEmpresa.ContaContabil;
                        linha.ContaContabilContraPartida = contaBancariaDaEmpresa.ContaContabil;
                        return;
                    }

                    var cnpjBase1 = contaContabilDoSap.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                    var cnpjBase2 = linha.CnpjFilial.RemovaSimbolos().Substring(0, 8);
                    lancamentoContabilLinha.ContaContabil = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                    linha.ContaContabilContraPartida = (cnpjBase1.Equals(cnpjBase2)) ? contaBancariaDaEmpresa.ContaContabil : contaTransitoriaCategoria;
                    return;
                }

                var contaBancariaDoParceiro = _todasAsContasBancariasDoParceiro.ObterPorChave(banco.Pais, banco.Codigo, contaOrigem);

                if (contaBancariaDoParceiro != null)
                {
                    lancamentoContabilLinha.ParceiroCodigo = contaBancariaDoParceiro.CodigoDoParceiro;
                    linha.ContaContabilContraPartida = contaBancariaDoParceiro.CodigoDoParceiro;
                    return;
                }
                // No company or partner match falls back to the category account.
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
                return;
            }
            if (linha.TransacaoIdentificadaEnum == ExtratoTransacaoIdentificadaEnum.Nao)
            {
                lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
                linha.ContaContabilContraPartida = contaContabilDaCategoria;
            }
            // Any other identification value ends with the category account.
            lancamentoContabilLinha.ContaContabil = contaContabilDaCategoria;
            linha.ContaContabilContraPartida = contaContabilDaCategoria;
        }

        /// <summary>
        /// Finds the category's account entry for the statement line's agency and account, or null.
        /// The configuration must be available, either already in _extratoConfiguracao or passed
        /// in. A passed configuration is stored in that field and stays there for later calls on
        /// this instance.
        /// </summary>
        private ExtratoConfiguracaoCategoriaConta ObterContaContasDaCategoria(ExtratoProcessamentoLinha linha, ExtratoConfiguracaoCategoria categoria, ExtratoConfiguracao extratoConfiguracao = null)
        {
            // A category with no accounts returns null before the configuration is read.
            if (!categoria.Contas.Any()) return null;
            if (extratoConfiguracao != null) _extratoConfiguracao = extratoConfiguracao;

            // First pass compares only the part before the first hyphen, with leading zeros
            // stripped. For example, a configured "000456-7" becomes "456" and matches a line
            // account "456". In agency mode the line's agency and account are compared whole
            // (zeros trimmed, no hyphen cut); in account-only mode the line's account is also cut
            // at the hyphen.
            var retorno = (_extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria == true) ?
                categoria.Contas.FirstOrDefault(x => (x.Agencia?.Split('-')[0] ?? "").TrimStart('0').Equals(linha.Agencia?.TrimStart('0'))
                && (x.ContaBancaria?.Split('-')[0] ?? "").TrimStart('0').Equals(linha.Conta?.TrimStart('0'))) : categoria.Contas.FirstOrDefault(x => (x.ContaBancaria?.Split('-')[0] ?? "").TrimStart('0').Equals(linha.Conta?.Split('-')[0].TrimStart('0')));

            // The first configured entry that matches wins; duplicates further down the list are
            // ignored.
            if (retorno != null) return retorno;

            // Second pass compares the whole account after NoSimbols on both sides, instead of
            // cutting at the hyphen, so any digits after the hyphen take part. The agency rule is
            // the same as in the first pass.
            retorno = (_extratoConfiguracao.UsarAgenciaParaIdentificacaoDaContaBancaria == true) ? categoria.Contas.FirstOrDefault(
                x => (x.Agencia?.Split('-')[0] ?? "").TrimStart('0').Equals(linha.Agencia?.TrimStart('0')) && x.ContaBancaria.NoSimbols().TrimStart('0').Equals(linha.Conta?.NoSimbols().TrimStart('0'))) :
                categoria.Contas.FirstOrDefault(x => x.ContaBancaria.NoSimbols().TrimStart('0').Equals(linha.Conta?.NoSimbols().TrimStart('0')));
            // Null when neither pass matches.
            return

            retorno;
        }
        #endregion
    }
}
