/*
 * Fills a bank-collection document (DocumentoCobranca) from a boleto record and its bank contract:
 * late fee and daily interest, the amount in local or foreign currency, the digitable line and
 * bank number, the payer's account for automatic debit, who issues the boleto, and up to three
 * early-payment discounts. The methods share the service's EhGeracao flag, _configuracaoGeral and
 * lookup services, and they write straight into the passed documentoDeCobranca and sometimes back
 * into the boleto. Instrucoes reads documentoDeCobranca.ValorDocumento, which
 * VerificaBoletoComMoedaEstrangeira writes, so the currency step must run first for fee amounts to
 * use the converted value. Failures in required data surface as exceptions carrying the partner or
 * document identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Sbo.LancamentosContabil;


namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Works out the late fee (multa) and daily interest (juros) and writes both percentage and
        /// amount fields. It starts from the contract's rates and may override them with
        /// per-document user fields. The branch chosen then decides whether the rates are
        /// percentages of ValorDocumento or fixed amounts.
        /// </summary>
        private void Instrucoes(ContratoBancario contrato,
            DocumentoCobranca documentoDeCobranca,
            IContaCorrenteCobranca contaCorrente,
            BoletoDeCobranca boletoDeCobranca,
            List<DocumentoDoSap> documentosDoSap,
            List<LancamentoContabil> lamcamentosContabeis)
        {
            decimal multa = contrato.Multa;
            decimal juros = contrato.Juros;

            // Per-document overrides apply only outside generation (EhGeracao false) and only when
            // the contract asks for them. During generation the contract rates are always used.
            if (contrato.ConsiderarMultaJurosDoDocumento && !EhGeracao)
            {
                // Looks first for the source document matching both type and id. Only when none is
                // found does it fall back to an accounting entry.
                var documento = documentosDoSap.FirstOrDefault(x => x.DocumentoTipo == boletoDeCobranca.TipoDeDocumento && x.DocumentoId == boletoDeCobranca.DocumentoId);

                if (documento != null)
                {
                    var multaCampoDoDocumento = documento.CamposDeUsuario.FirstOrDefault(x => x.Key == CampoUsuarioMultaDocumento);
                    // A blank field keeps the contract rate. A value that Convert.ToDecimal cannot
                    // parse throws, and only a parsed value above zero replaces the rate, so 0 or
                    // negative entries also fall back.
                    if (!string.IsNullOrEmpty(multaCampoDoDocumento.Value?.ToString()))
                    {
                        // Convert.ToDecimal on a string uses the current culture's decimal
                        // separator.
                        var multaCampoDoDocumentoConvertido = Convert.ToDecimal(multaCampoDoDocumento.Value?.ToString().Trim() ?? "0");
                        if (multaCampoDoDocumentoConvertido > 0)
                            multa = multaCampoDoDocumentoConvertido;
                    }

                    var jurosCampoDoDocumento = documento.CamposDeUsuario.FirstOrDefault(x => x.Key == CampoUsuarioJurosDocumento);
                    if (!string.IsNullOrEmpty(jurosCampoDoDocumento.Value?.ToString()))
                    {
                        var jurosCampoDoDocumentoConvertido = Convert.ToDecimal(jurosCampoDoDocumento.Value ?? "0");
                        if (jurosCampoDoDocumentoConvertido > 0)
                            juros = jurosCampoDoDocumentoConvertido;
                    }
                }
                else
                {
                    // Accounting entries are matched on TransacaoId against the boleto's
                    // DocumentoId, with no type check. If no entry matches either, the contract
                    // rates stand.
                    var lancamento = lamcamentosContabeis.FirstOrDefault(x => x.TransacaoId == boletoDeCobranca.DocumentoId);

                    if (lancamento != null)
                    {
                        // Same rule as for documents: a non-empty, positive user field overrides
                        // the contract rate.
                        var multaCampoDoDocumento = lancamento.CamposDeUsuario.FirstOrDefault(x => x.Key == CampoUsuarioMultaDocumento);
                        if (!string.IsNullOrEmpty(multaCampoDoDocumento.Value?.ToString()))
                        {
                            var multaCampoDoDocumentoConvertido = Convert.ToDecimal(multaCampoDoDocumento.Value ?? "0");
                            if (multaCampoDoDocumentoConvertido > 0)
                                multa = multaCampoDoDocumentoConvertido;
                        }

                        var jurosCampoDoDocumento = lancamento.CamposDeUsuario.FirstOrDefault(x => x.Key == CampoUsuarioJurosDocumento);
                        if (!string.IsNullOrEmpty(jurosCampoDoDocumento.Value?.ToString()))
                        {
                            var jurosCampoDoDocumentoConvertido = Convert.ToDecimal(jurosCampoDoDocumento.Value ?? "0");
                            if (jurosCampoDoDocumentoConvertido > 0)
                                juros = jurosCampoDoDocumentoConvertido;
                        }
                    }
                }
            }

            // On Tornevio with monthly interest only the late-fee amount is computed;
            // ValorJurosDiaAtraso is left as it was, so the interest travels as a percentage only.
            if (_servicoDeContratoBancario.EhBancoTornevio(contaCorrente.BancoNumero) && contrato.UsarTaxaJurosMensal)
            {
                // The fee is a percentage of the document value; for example, multa 2 on a
                // ValorDocumento of 500 gives 10.
                documentoDeCobranca.ValorMultaAtraso = multa * documentoDeCobranca.ValorDocumento / 100;
                documentoDeCobranca.PercentualMultaAtraso = multa;
                documentoDeCobranca.PercentualJurosDiaAtraso = juros;
            }
            else if (contrato.MultaEmPercentual)
            {
                // With percentage rates both amounts derive from ValorDocumento; for example,
                // juros 0.033 on 1,000 gives a daily interest of 0.33.
                documentoDeCobranca.ValorMultaAtraso = multa * documentoDeCobranca.ValorDocumento / 100;
                documentoDeCobranca.ValorJurosDiaAtraso = juros * documentoDeCobranca.ValorDocumento / 100;
                documentoDeCobranca.PercentualMultaAtraso = multa;
                documentoDeCobranca.PercentualJurosDiaAtraso = juros;
            }
            else
            {
                // Here the contract numbers are already amounts, so the same raw values go into
                // both the percentage and the amount fields.
                documentoDeCobranca.PercentualMultaAtraso = multa;
                documentoDeCobranca.PercentualJurosDiaAtraso = juros;
                documentoDeCobranca.ValorMultaAtraso = multa;
                documentoDeCobranca.ValorJurosDiaAtraso = juros;
            }
        }

        /// <summary>
        /// Sets the document value and, for foreign-currency boletos, the currency and quantity.
        /// For a foreign-currency boleto outside Itaú, or from a manual journal entry,
        /// ValorDocumento is left as this method found it.
        /// </summary>
        private void VerificaBoletoComMoedaEstrangeira(BoletoDeCobranca boletoDeCobranca,
            DocumentoCobranca documentoDeCobranca,
            EmpresaLocal empresaLocal,
            IContaCorrenteCobranca contaCorrente)
        {
            if (boletoDeCobranca.MoedaEstrangeira)
            {
                // For foreign currency the boleto's value is the quantity in that currency, not a
                // local amount.
                documentoDeCobranca.QuantidadeMoeda = boletoDeCobranca.ValorDocumento;
                documentoDeCobranca.Moeda = boletoDeCobranca.MoedaDoBoleto;

                if (!_servicoDeContratoBancario.EhBancoItau(contaCorrente.Banco) || boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                    return;

                var idDocumento = new IdDoDocumento() { DocumentoId = boletoDeCobranca.DocumentoId, TipoDoDocumento = boletoDeCobranca.TipoDeDocumento };
                // Only Itaú with a source document converts to local currency, using the rate
                // stored on that document; a missing document throws.
                var documento = _todosOsDocumentosDoSap.ObterPor(empresaLocal, idDocumento);

                if (documento == null)
                    throw new Exception($"Documento de DocEntry [{boletoDeCobranca.DocumentoId}] do Tipo [{boletoDeCobranca.TipoDeDocumentoEnum.GetDescription()}] da empresa [{empresaLocal.BancoDeDados}], não encontrato!");

                // Rounds to cents; for example, a TaxaMoeda of 5.1234 times 100.00 gives 512.34.
                documentoDeCobranca.ValorDocumento = Math.Round(documento.TaxaMoeda * boletoDeCobranca.ValorDocumento, 2);
                return;
            }
            // Local-currency boletos copy the value unchanged.
            documentoDeCobranca.ValorDocumento = boletoDeCobranca.ValorDocumento;
        }

        private void VerificaLinhaDigitavelNaoEstaVazia(BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca)
        {
            // An empty or null digitable line keeps whatever the document already holds.
            if (!string.IsNullOrEmpty(boletoDeCobranca.LinhaDigitavel))
                documentoDeCobranca.LinhaDigitavel = boletoDeCobranca.LinhaDigitavel;
        }
        private void VerificaNossoNumeroNaoEstaVazio(IContaCorrenteCobranca contaCorrente, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, ContratoBancario contrato)
        {
            // An empty or null bank number is skipped, which also guarantees ObterNossoNumero
            // never receives an empty string.
            if (string.IsNullOrEmpty(boletoDeCobranca.NossoNumero)) return;
            documentoDeCobranca.NossoNumero = ObterNossoNumero(contaCorrente, boletoDeCobranca.NossoNumero, contrato);
        }

        /// <summary>
        /// Adjusts the stored bank number per bank before it goes on the document.
        /// </summary>
        private string ObterNossoNumero(IContaCorrenteCobranca contaCorrente, string nossoNumero, ContratoBancario contrato)
        {
            if (_servicoDeContratoBancario.EhSantander(contaCorrente.Banco))
            {
                return nossoNumero;
            }
            else if (_servicoDeContratoBancario.EhBancoDaycoval(contaCorrente.Banco) 
                && contrato.OrigemDaLicencaEnum != OrigemDaLicencaDoContratoEnum.OrigemBanco)
            {
                // For Daycoval contracts not licensed through the bank, the last character is
                // dropped; for example, "123456789" becomes "12345678". The caller guarantees a
                // length of at least one, so the Substring cannot fail.
                nossoNumero = nossoNumero.Substring(0, nossoNumero.Length - 1);
                return nossoNumero;
            }
            return nossoNumero;
        }
        /// <summary>
        /// Debit data is filled only when the contract's remittance layout, trimmed and
        /// upper-cased, contains SufixoLayoutDebito. A null contract or layout skips it.
        /// </summary>
        private void ObterAgenciaEContaParaDebito(ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            DocumentoCobranca documentoDeCobranca,
            IContaCorrenteCobranca contaCorrente,
            Parceiro parceiro)
        {
            if (string.IsNullOrEmpty(contrato?.LayoutDeRemessa) || !contrato.LayoutDeRemessa.Trim().ToUpper().Contains(SufixoLayoutDebito))
                return;

            PreencherContaCorrenteSacado(contrato, boletoDeCobranca, documentoDeCobranca, contaCorrente, parceiro);
        }

        /// <summary>
        /// Fills the payer's bank, branch and account for automatic debit. It takes them from the
        /// partner's default bank when that matches the collection bank, or otherwise from an
        /// account the partner holds at the collection bank. It throws when a branch is missing,
        /// when an identification is marked deleted, or when both the identification and the
        /// account are missing.
        /// </summary>
        private void PreencherContaCorrenteSacado(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, IContaCorrenteCobranca contaCorrente, Parceiro parceiroDeNegocio)
        {
            // When the contract stores identifications per document, the match also needs the
            // boleto code; otherwise the first identification for the partner is used.
            var identificacaoClienteNoBanco = contrato.BuscarIdentificacaoClienteNoBancoNoDocumento
            ? contrato.IdentificacoesClienteNoBanco.FirstOrDefault(x => x.ParceiroCodigo == boletoDeCobranca.ParceiroCodigo && x.BoletoId == boletoDeCobranca.Codigo)
            : contrato.IdentificacoesClienteNoBanco.FirstOrDefault(x => x.ParceiroCodigo == boletoDeCobranca.ParceiroCodigo);

            if (identificacaoClienteNoBanco != null)
            {
                if (identificacaoClienteNoBanco.Excluido)
                    throw new Exception($"Parceiro de negócio [{boletoDeCobranca.ParceiroCodigo} - {boletoDeCobranca.ParceiroNome}] está marcado como excluído na identificação bancária para debito automático");

                documentoDeCobranca.ContaCorrenteSacado.IdentificacaoClienteBanco = identificacaoClienteNoBanco.ClienteNoBanco;
                documentoDeCobranca.ContaCorrenteSacado.IdentificacaoClienteEmpresa = identificacaoClienteNoBanco.ClienteNaEmpresa;
            }

            // Keeps only the text before the first hyphen of the account's bank; for example,
            // "341-7" gives "341".
            var numeroDoBanco = contaCorrente.Banco.Split('-')[0];

            // A partner without a default bank compares as "000", so it counts as matching only
            // when the collection bank number is literally "000".
            var verificarBancoPadraoParceiro = parceiroDeNegocio.BancoPadrao ?? 0.ToString("000");
            var bancoParceiroIgualBanco = verificarBancoPadraoParceiro == numeroDoBanco;
            var agenciaPadrao = parceiroDeNegocio.AgenciaPadrao?.Trim();
            var contaCorrentePadrao = parceiroDeNegocio.ContaCorrentePadrao?.Trim();
            var bancoPadrao = parceiroDeNegocio.BancoPadrao?.Trim();

            // Picks the partner's account flagged as default at the default bank. It is used only
            // for fallback check digits when the banks match.
            var contaBancariaPadrao = parceiroDeNegocio.ContasBancarias.FirstOrDefault(c => c.ContaPadrao && c.CodigoDoBanco == bancoPadrao);
            ContaBancariaDoParceiro contaBancariaDoParceiro;
            if (!bancoParceiroIgualBanco)
            {
                // When the banks differ, the partner's account at the collection bank replaces all
                // three defaults. If none exists they become null, and the branch check below
                // throws.
                var contaBancaria = parceiroDeNegocio.ContasBancarias.FirstOrDefault(cb => cb.CodigoDoParceiro == boletoDeCobranca.ParceiroCodigo && cb.CodigoDoBanco == numeroDoBanco);
                contaBancariaDoParceiro = contaBancaria;
                agenciaPadrao = contaBancaria?.NumeroDaAgencia?.Trim();
                contaCorrentePadrao = contaBancaria?.NumeroDaConta?.Trim();
                bancoPadrao = contaBancaria?.CodigoDoBanco?.Trim();
            }
            else
            {
                contaBancariaDoParceiro = contaBancariaPadrao;
            }

            if (string.IsNullOrEmpty(agenciaPadrao))
                throw new Exception($"Parceiro de negócio [{boletoDeCobranca.ParceiroCodigo} - {boletoDeCobranca.ParceiroNome}] sem agencia cadastrada no banco [{numeroDoBanco}] para debito");

            // With a bank identification present, a missing account number is allowed. The account
            // fields then end up empty.
            if (identificacaoClienteNoBanco == null && (string.IsNullOrEmpty(agenciaPadrao) || string.IsNullOrEmpty(contaCorrentePadrao)))
                throw new Exception($"Parceiro de negócio [{boletoDeCobranca.ParceiroCodigo} - {boletoDeCobranca.ParceiroNome}] sem identificação bancaria ou conta cadastrada para debito automático");

            documentoDeCobranca.ContaCorrenteSacado.CodigoDoBanco = bancoPadrao;
            // The branch may carry its check digit after a hyphen; for example, "1234-5" gives
            // "1234" and "5". Without a hyphen the digit comes from the chosen account record, or
            // is empty.
            var agencia = agenciaPadrao.Split('-');
            documentoDeCobranca.ContaCorrenteSacado.NumeroDaAgencia = agencia.Length > 0 ? agencia[0] : string.Empty;
            documentoDeCobranca.ContaCorrenteSacado.DigitoVerificadorDaAgencia = agencia.Length > 1 ? agencia[1] : contaBancariaDoParceiro?.DigitoVerificadoDaAgencia ?? string.Empty;
            // A null account number leaves conta null, so both account fields become empty
            // strings.
            var conta = contaCorrentePadrao?.Split('-');
            documentoDeCobranca.ContaCorrenteSacado.NumeroDaConta = (conta?.Length > 0) ? conta[0] : string.Empty;
            documentoDeCobranca.ContaCorrenteSacado.DigitoVerificadorDaConta = (conta?.Length > 1) ? conta[1] : contaBancariaDoParceiro?.DigitoVerificadoDaConta ?? string.Empty;
        }

        /// <summary>
        /// Decides whether the bank or the company issues the boleto. When configuration allows it,
        /// a per-partner user field can decide instead of the contract.
        /// </summary>
        private BoletoGeradoPorEnum ObtemQuemEmiteBoleto(ContratoBancario contrato, Parceiro parceiro, EmpresaLocal empresaLocal)
        {
            // A null configuration falls through to the partner lookup, not to the contract rule.
            if (_configuracaoGeral != null && _configuracaoGeral.PermiteConfigurarParceiroComBoletoGeradoPor == false)
                return contrato.BancoEmiteBoleto ? BoletoGeradoPorEnum.Banco : BoletoGeradoPorEnum.Empresa;
            else
            {
                const string campoDeUsuarioBoletoGeradoPor = "U_IB_BoletoGeradoPor";
                Parceiro parceiroCampoDeUsuario = _todosOsParceiros.ObterComCampoDeUsuario(parceiro.Codigo, new string[] { campoDeUsuarioBoletoGeradoPor }, empresaLocal.BancoDeDados);

                // The field's value is converted to int, and a missing partner reads as 0.
                var valorBoletoGeradoPor = Convert.ToInt32(parceiroCampoDeUsuario?.CamposDeUsuario[campoDeUsuarioBoletoGeradoPor] ?? "0");
                
                // Zero means "follow the contract" (BancoEmiteBoleto true gives Banco); any other
                // number is cast straight to BoletoGeradoPorEnum.
                return valorBoletoGeradoPor == 0
                   ? contrato.BancoEmiteBoleto ? BoletoGeradoPorEnum.Banco : BoletoGeradoPorEnum.Empresa
                   : (BoletoGeradoPorEnum)valorBoletoGeradoPor;
            }
        }

        /// <summary>
        /// Each of the three discount slots is checked independently when advanced discounts are
        /// enabled, so a boleto can carry up to three discount messages.
        /// </summary>
        private void DescontoAntecipadoAtivo(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, 
            EmpresaLocal empresaLocal)
        {
            if (!contrato.HabilitarDescontoAvancado)
                return;

            if (contrato.DescontoAvancado1Enum != TipoDeDescontoAvancadoEnum.Nenhum)
                VerificaDescontoAvancado1(contrato, boletoDeCobranca, documentoDeCobranca, empresaLocal);

            if (contrato.DescontoAvancado2Enum != TipoDeDescontoAvancadoEnum.Nenhum)
                VerificaDescontoAvancado2(contrato, boletoDeCobranca, documentoDeCobranca, empresaLocal);

            if (contrato.DescontoAvancado3Enum != TipoDeDescontoAvancadoEnum.Nenhum)
                VerificaDescontoAvancado3(contrato, boletoDeCobranca, documentoDeCobranca, empresaLocal);
        }

        /// <summary>
        /// Resolves the value for discount slot 3 from the source configured on the contract and
        /// hands it to Desconto3. The descontoEmValor flag says whether that value is already an
        /// amount or a percentage of the boleto value.
        /// </summary>
        private void VerificaDescontoAvancado3(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, EmpresaLocal empresaLocal)
        {
            switch (contrato.DescontoAvancado3Enum)
            {
                case TipoDeDescontoAvancadoEnum.Valor:

                    // Outside generation, a discount amount saved on the boleto during generation
                    // (see Desconto3) is reused as a fixed amount instead of recomputing from the
                    // contract percentage.
                    if (!EhGeracao && _configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto && boletoDeCobranca.Desconto3 > 0)
                    {
                        Desconto3(boletoDeCobranca, documentoDeCobranca, boletoDeCobranca.Desconto3, contrato.DescontoAvancado3DiasVencimento, contrato, descontoEmValor: true);
                        break;
                    }

                    // The contract's DescontoAvancado3Percentual is treated as a percentage of the
                    // boleto value.
                    Desconto3(boletoDeCobranca, documentoDeCobranca, contrato.DescontoAvancado3Percentual, contrato.DescontoAvancado3DiasVencimento, contrato);
                    break;

                case TipoDeDescontoAvancadoEnum.CampoDeUsuarioParcela:
                    // The value read from the installment user field is passed as an amount, not a
                    // percentage.
                    var percentualDesconto = ObterDescontoPorCampoUsuarioParcela(boletoDeCobranca, contrato.DescontoAvancado3CampoDeUsuario, empresaLocal, "Desconto3");
                    Desconto3(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado3DiasVencimento, contrato, descontoEmValor: true);
                    break;

                case TipoDeDescontoAvancadoEnum.PercentualDesconto:
                    percentualDesconto = ObterDescontoPorPercentualNoParceiro(boletoDeCobranca, empresaLocal, "Desconto3");
                    Desconto3(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado3DiasVencimento, contrato, descontoEmValor: true);
                    break;

                case TipoDeDescontoAvancadoEnum.CondicaoDePagamento:
                    // The payment-terms value is treated as a percentage, unlike the user-field
                    // and partner sources.
                    percentualDesconto = ObterDescontoPorPercentualNaCondicaoDePagamento(boletoDeCobranca, empresaLocal);
                    Desconto3(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado3DiasVencimento, contrato);
                    break;

                case TipoDeDescontoAvancadoEnum.NoCampoDeUsuarioDocumento:
                    percentualDesconto = ObterDescontoPorCampoUsuarioDocumento(boletoDeCobranca, contrato.DescontoAvancado3CampoDeUsuario, empresaLocal, "Desconto");
                    Desconto3(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado3DiasVencimento, contrato, descontoEmValor: true);
                    break;

                case TipoDeDescontoAvancadoEnum.Nenhum:
                    break;

                default:
                    // An unrecognised discount type stops processing of this boleto.
                    throw new Exception($"[Desconto por antecipação/ Contrato bancário] Não foi possivel identificar o tipo do desconto.");
            }
        }

        /// <summary>
        /// Builds the slot-3 discount message, with a deadline set diasVencimento days before the
        /// due date and a value that is either the given amount or a percentage of ValorDocumento.
        /// It records the same data as MeusCampos entries and the message list.
        /// </summary>
        private void Desconto3(BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, decimal descontoPorcento, int diasVencimento, ContratoBancario contrato, bool descontoEmValor = false)
        {
            // A zero or negative discount adds no message and no fields.
            if (descontoPorcento <= 0) return;
            // A boleto due on the 20th with diasVencimento 5 gets a discount deadline of the 15th.
            var data = boletoDeCobranca.DataVencimento.AddDays(-diasVencimento);
            // Codigo and Ordem 3 tie this message to the third discount slot.
            var mensagem = new Mensagem()
            {
                Codigo = 3,
                Ordem = 3,
                CodigoInstrucao = TipoDescontoGenericoEnum.ValorFixoAteDataInformada.To<int>().ToString(),
                DestinoEnum = DestinoMensagenEnum.Taxa,
                TipoEnum = TipoMensagemEnum.Desconto,
                Data = data,
                DiasAplicar = diasVencimento,
                Valor = descontoEmValor ? descontoPorcento
                    : Math.Round(descontoPorcento * boletoDeCobranca.ValorDocumento / 100, 6)
            };

            AdicionarMeusCampoDesconto3(documentoDeCobranca, mensagem);

            // The description is built after Valor is final, since it reports both the amount and
            // the percentage.
            mensagem.Descricao = FormatarMensagenDeDesconto(data, mensagem.Valor, descontoPorcento, boletoDeCobranca.ValorDocumento, descontoEmValor, contrato);
            documentoDeCobranca.Mensagens.Add(mensagem);

            // During generation the computed amount is saved on the boleto, which later
            // non-generation runs reuse through the Valor branch.
            if (_configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto && EhGeracao)
            {
                boletoDeCobranca.Desconto3 = mensagem.Valor;
            }
        }

        /// <summary>
        /// Exposes the slot-3 instruction code, amount and deadline as named custom fields. It adds
        /// new entries on each call, so calling it twice duplicates them.
        /// </summary>
        private static void AdicionarMeusCampoDesconto3(DocumentoCobranca documentoDeCobranca, Mensagem mensagem)
        {
            var meusCampo1 = new MeusCampos
            {
                Nome = "CodigoDesconto3",
                Valor = mensagem.CodigoInstrucao
            };
            documentoDeCobranca.MeusCampos.Add(meusCampo1);

            var meusCampo2 = new MeusCampos
            {
                Nome = "ValorDesconto3",
                Valor = mensagem.Valor.ToString("N2")
            };
            documentoDeCobranca.MeusCampos.Add(meusCampo2);

            var meusCampo3 = new MeusCampos
            {
                Nome = "DataLimiteDesconto3",
                Valor = mensagem.Data.ToString("dd/MM/yyyy")
            };
            documentoDeCobranca.MeusCampos.Add(meusCampo3);
        }


        /// <summary>
        /// Same resolution as VerificaDescontoAvancado3 but for slot 2: it reads the
        /// DescontoAvancado2 contract fields and the boleto's Desconto2, and routes every case
        /// through Desconto2.
        /// </summary>
        private void VerificaDescontoAvancado2(ContratoBancario contrato,
          BoletoDeCobranca boletoDeCobranca,
          DocumentoCobranca documentoDeCobranca,
          EmpresaLocal empresaLocal)
        {
            switch (contrato.DescontoAvancado2Enum)
            {
                case TipoDeDescontoAvancadoEnum.Valor:

                    // Reuses the amount stored on the boleto in non-generation runs, under the
                    // same configuration rule as slot 3.
                    if (!EhGeracao && _configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto && boletoDeCobranca.Desconto2 > 0)
                    {
                        Desconto2(boletoDeCobranca, documentoDeCobranca, boletoDeCobranca.Desconto2, contrato.DescontoAvancado2DiasVencimento, contrato, descontoEmValor: true);
                        break;
                    }

                    Desconto2(boletoDeCobranca, documentoDeCobranca, contrato.DescontoAvancado2Percentual, contrato.DescontoAvancado2DiasVencimento, contrato);
                    break;

                case TipoDeDescontoAvancadoEnum.CampoDeUsuarioParcela:
                    var percentualDesconto = ObterDescontoPorCampoUsuarioParcela(boletoDeCobranca, contrato.DescontoAvancado2CampoDeUsuario, empresaLocal, "Desconto2");
                    Desconto2(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado2DiasVencimento, contrato, descontoEmValor: true);
                    break;

                case TipoDeDescontoAvancadoEnum.PercentualDesconto:
                    percentualDesconto = ObterDescontoPorPercentualNoParceiro(boletoDeCobranca, empresaLocal, "Desconto2");
                    Desconto2(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado2DiasVencimento, contrato, descontoEmValor: true);
                    break;

                case TipoDeDescontoAvancadoEnum.CondicaoDePagamento:
                    // Payment-terms values stay percentages here too.
                    percentualDesconto = ObterDescontoPorPercentualNaCondicaoDePagamento(boletoDeCobranca, empresaLocal);
                    Desconto2(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado2DiasVencimento, contrato);
                    break;

                case TipoDeDescontoAvancadoEnum.NoCampoDeUsuarioDocumento:
                    percentualDesconto = ObterDescontoPorCampoUsuarioDocumento(boletoDeCobranca, contrato.DescontoAvancado2CampoDeUsuario, empresaLocal, "Desconto");
                    Desconto2(boletoDeCobranca, documentoDeCobranca, percentualDesconto, contrato.DescontoAvancado2DiasVencimento, contrato, descontoEmValor: true);
                    break;


                case TipoDeDescontoAvancadoEnum.Nenhum:
                    break;

                default:
                    throw new Exception($"[Desconto por antecipação/ Contrato bancário] Não foi possivel identificar o tipo do desconto.");
            }
        }
    }
}
