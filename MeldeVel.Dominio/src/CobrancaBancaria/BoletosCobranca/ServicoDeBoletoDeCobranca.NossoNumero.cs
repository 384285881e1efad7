/*
 * Guards boleto generation against a nosso número already used on the same contract, and turns
 * boletos into error records. For contracts whose modality is not Comum, the incoming number is
 * normalized for Santander CNAB 400 and looked up among stored boletos. If it is taken, the
 * contract's ProximoNossoNumero is moved to the stored maximum and persisted, and the boleto is
 * rebuilt and recalculated. This repeats for up to five passes. The contract, account, boleto and
 * the ref documentoDeCobranca are all updated in place, so callers see the final number and linha
 * digitável.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        #region geração de boletos

        /// <summary>
        /// Builds one BoletoExcecao per boleto, in input order. The message is the exception's full
        /// ToString when an exception is given, otherwise mensagemErro, and null when both are
        /// null. An empty list gives an empty list.
        /// </summary>
        private List<BoletoExcecao> ObterBoletosExcecao(List<BoletoDeCobranca> boletos, Exception exception = null, string mensagemErro = null)
        {
            var excecaoEnvioBoletos = new List<BoletoExcecao>();
            boletos.ForEach(b =>
            {
                var boleto = new BoletoExcecao()
                {
                    NumeroDeControle = b.NumeroDeControle,
                    NossoNumero = b.NossoNumero,
                    DocumentoId = b.DocumentoId,
                    TipoDeDocumento = b.TipoDeDocumento.To<int>(),
                    ParceiroCodigo = b.ParceiroCodigo,
                    ParceiroNome = b.ParceiroNome,
                    Vencimento = b.DataVencimento,
                    ValorDocumento = b.ValorDocumento,
                    MensagemErro = exception?.ToString() ?? mensagemErro,
                    StatusDoBoleto = b.Status
                };
                excecaoEnvioBoletos.Add(boleto);

            });

            return excecaoEnvioBoletos;
        }

        /// <summary>
        /// documentoDeCobranca is replaced only when a retry pass runs. When the first lookup finds
        /// no clash, it and the boleto are left as they came, apart from Santander CNAB 400
        /// reformatting.
        /// </summary>
        private void ValidaNossoNumeroParaGeracaoBoleto(BoletoDeCobranca boletoDeCobranca,
                                                        ContratoBancario contratoBancario,
                                                        IContaCorrenteCobranca contaCorrente,
                                                        ref DocumentoCobranca documentoDeCobranca,
                                                        EmpresaLocal empresaLocal)
        {
            // Comum modality skips every nosso número check.
            if (contratoBancario.ModalidadeEnum == ModalidadeDeBoletoEnum.Comum)
                return;

            // Santander CNAB 400 numbers are reformatted before the lookup, and again after each
            // recalculation, so the lookup always sees the same form.
            CorrigirNossoNumeroParaCobrancaSantanderCnab400(contratoBancario, contaCorrente, boletoDeCobranca);

            // existe algum boleto com o nosso número que está vindo?
            string novoNossoNumero = string.Empty;
            VerificaSeExiteONossoNumero(contratoBancario, boletoDeCobranca.NossoNumero, ref novoNossoNumero, contaCorrente);
            // An empty novoNossoNumero means no stored boleto uses this number.
            if (string.IsNullOrEmpty(novoNossoNumero.Trim())) return;

            // The stored maximum may carry a thirteenth trailing digit, which is dropped before
            // the next number is derived from it.
            RetirarCodigoVerificadorNossoNumeroParaCobrancaSantanderCnab400(contratoBancario, contaCorrente, boletoDeCobranca, ref novoNossoNumero);
            AtualizaProximoNossoNumeroDoContrato(contratoBancario, novoNossoNumero, contaCorrente);

            // Each pass reloads the contract so the ProximoNossoNumero just persisted is read,
            // clears the boleto's number, rebuilds its document and recalculates it. It then
            // checks the new number again.
            var tentativas = 5;
            for (int i = 1; i <= tentativas; i++)
            {
                contratoBancario = _servicoDeContratoBancario.ObterPorComBanco(contratoBancario.Codigo);
                boletoDeCobranca.NossoNumero = null;
                contaCorrente = ObterContaCorrente(contratoBancario, boletoDeCobranca.ModalidadeId, false, null, true);

                var documentosDeCobranca = ObterDocumentosDeCobranca(contratoBancario, contaCorrente, new List<BoletoDeCobranca>() { boletoDeCobranca }, empresaLocal, false, false, false, true, false);
                contaCorrente.CalcularBoleto(documentosDeCobranca);
                documentoDeCobranca = documentosDeCobranca.FirstOrDefault();

                boletoDeCobranca.LinhaDigitavel = documentoDeCobranca?.LinhaDigitavel;
                boletoDeCobranca.NossoNumero = documentoDeCobranca?.NossoNumero.NoSimbols();
                CorrigirNossoNumeroParaCobrancaSantanderCnab400(contratoBancario, contaCorrente, boletoDeCobranca);

                novoNossoNumero = string.Empty;
                var jaEstaUsadoNossoNumero = VerificaSeExiteONossoNumero(contratoBancario, boletoDeCobranca.NossoNumero, ref novoNossoNumero, contaCorrente);
                // The recalculated number is free, so the boleto keeps it.
                if (string.IsNullOrEmpty(novoNossoNumero.Trim()))
                {
                    return;
                }

                if (!string.IsNullOrEmpty(novoNossoNumero.Trim()))
                {
                    // Still taken: advance the contract again from the current stored maximum
                    // before the next pass.
                    AtualizaProximoNossoNumeroDoContrato(contratoBancario, novoNossoNumero, contaCorrente);
                }

                // After the fifth clash the duplicate message from the lookup is thrown.
                if (!string.IsNullOrEmpty(novoNossoNumero.Trim()) && i == tentativas)
                {
                    throw new Exception(jaEstaUsadoNossoNumero);
                }
            }
        }

        /// <summary>
        /// Derives the stored number from novoNossoNumero and persists it as the contract's
        /// ProximoNossoNumero.
        /// </summary>
        private void AtualizaProximoNossoNumeroDoContrato(ContratoBancario contratoBancario, string novoNossoNumero, IContaCorrenteCobranca contaCorrente)
        {
            //Pega o tamanho da mascara para calcular o proximo Nosso Numero
            var propriedadeDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(contratoBancario, null, null, false);

            // The width of NossoNumeroFinal fixes both how many digits are read and the zero
            // padding of the result.
            var tamanhoNossoNumeroFinal = contratoBancario.NossoNumeroFinal.Trim().Length;
            var tamanhoNovoNossoNumero = novoNossoNumero.Length - tamanhoNossoNumeroFinal;
            var tamanhoMascaraNossoNumero = propriedadeDaLicenca.NossoNumeroMascara.Length;

            // The digits read never exceed the final width, e.g. a 10-character mask with an
            // 8-character NossoNumeroFinal reads 8.
            if (tamanhoMascaraNossoNumero > tamanhoNossoNumeroFinal)
                tamanhoMascaraNossoNumero = tamanhoNossoNumeroFinal;

            // The offset skips leading characters beyond the final width. A negative offset, or an
            // offset of exactly 1, reads from the start. Example: final width 8 and "00012345678"
            // give offset 3 and "12345678". "123456789" gives offset 1, forced to 0, and
            // "12345678".
            if (tamanhoNovoNossoNumero < 0 || tamanhoNovoNossoNumero == 1)
                tamanhoNovoNossoNumero = 0;

            var nossoNumeroUsadoString = novoNossoNumero.Substring(tamanhoNovoNossoNumero,
                                                                   tamanhoMascaraNossoNumero);
            ulong nossoNumeroUsadoNumerico = nossoNumeroUsadoString.To<ulong>();

            if (_servicoDeContratoBancario.EhSantander(contaCorrente.Banco) &&
                _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRemessa))
            {
                // The parsed value has no leading zeros, so this limits Santander CNAB 400 to
                // seven significant digits.
                if (nossoNumeroUsadoNumerico.ToString().Length > 7)
                {
                    throw new Exception("Erro: Faixa limite para Nosso Numero [" + nossoNumeroUsadoString +
                        "] para o banco [" + contaCorrente.Banco + " - " +
                        contaCorrente.BancoNome + "] no Layoute [" +
                        contratoBancario.LayoutDeRemessa + "] atingida!");
                }
            }

            // A format of all zeros pads to the final width, e.g. 345 with width 8 becomes
            // "00000345".
            contratoBancario.ProximoNossoNumero = nossoNumeroUsadoNumerico.ToString(new string('0', tamanhoNossoNumeroFinal));
            _servicoDeContratoBancario.AtualizarProximoNossoNumero(contratoBancario);
        }

        /// <summary>
        /// Applies only to Santander CNAB 400 contracts whose license origin is not OrigemBanco. It
        /// drops the last character of any 13-character value, e.g. "1234567890123" becomes
        /// "123456789012". Other lengths are left unchanged.
        /// </summary>
        private void RetirarCodigoVerificadorNossoNumeroParaCobrancaSantanderCnab400(ContratoBancario contratoBancario, 
            IContaCorrenteCobranca contaCorrente, 
            BoletoDeCobranca boletoDeCobranca,
            ref string novoNossoNumero)
        {
            if (!(_servicoDeContratoBancario.EhSantander(contaCorrente.Banco) &&
                _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRemessa)) ||
                contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco)
                return;
            
            var nossoNumeroSemCodigoVerificador = "";
            if (boletoDeCobranca.NossoNumero.Length == 13)
            {
                nossoNumeroSemCodigoVerificador = string.Join("", boletoDeCobranca.NossoNumero.Reverse().Skip(1).Reverse());
                boletoDeCobranca.NossoNumero = nossoNumeroSemCodigoVerificador;
            }
            if (novoNossoNumero.Length == 13)
            {
                nossoNumeroSemCodigoVerificador = string.Join("", novoNossoNumero.Reverse().Skip(1).Reverse());
                novoNossoNumero = nossoNumeroSemCodigoVerificador;
            }
        }

        /// <summary>
        /// Looks up the number without symbols. On a match it returns the user message and sets
        /// novoNossoNumero to the contract's stored maximum. Otherwise it returns an empty string
        /// and leaves novoNossoNumero untouched.
        /// </summary>
        private string VerificaSeExiteONossoNumero(ContratoBancario contratoBancario, string nossoNumero, ref string novoNossoNumero, IContaCorrenteCobranca contaCorrente)
        {
            int jaExisteBoletoComNossoNumero = _todosOsBoletosDeCobranca.ExisteBoletoComContratoENossoNumero(contratoBancario.Codigo, nossoNumero.NoSimbols());

            if(jaExisteBoletoComNossoNumero > 0)
            {
                // The bracketed value is the integer returned by the lookup.
                var mensagem = $"Existe um boleto [{jaExisteBoletoComNossoNumero}] com o nosso " +
                               $"número [{nossoNumero}] gerado através do contrato [{contratoBancario.Codigo}:{contratoBancario.Descricao}].\n" +
                               $"Clique novamente em \"Gerar\" para que o boleto seja incluído com o próximo Nosso Número.";

                novoNossoNumero = ObterMaximoNossoNumeroDoContrato(contratoBancario, contaCorrente);

                return mensagem;
            }

            return $"";
        }

        private string ObterMaximoNossoNumeroDoContrato(ContratoBancario contratoBancario, IContaCorrenteCobranca contaCorrente)
        {
            // Banco do Brasil and Santander pass false to the maximum lookup, and every other bank
            // passes true.
            if (_servicoDeContratoBancario.EhBancoDoBrasil(contaCorrente.Banco) ||
                _servicoDeContratoBancario.EhSantander(contaCorrente.Banco))
            {
                return _todosOsBoletosDeCobranca.ObterMaiorNossoNumeroDoContrato(contratoBancario.Codigo, false);
            }
            else
                return _todosOsBoletosDeCobranca.ObterMaiorNossoNumeroDoContrato(contratoBancario.Codigo, true);
        }

        /// <summary>
        /// Applies under the same Santander CNAB 400 and non-OrigemBanco condition as the digit
        /// removal. It reformats the number with the account mask plus one more zero.
        /// </summary>
        private void CorrigirNossoNumeroParaCobrancaSantanderCnab400(ContratoBancario contratoBancario, IContaCorrenteCobranca contaCorrente, BoletoDeCobranca boletoDeCobranca)
        {
            if (!(_servicoDeContratoBancario.EhSantander(contaCorrente.Banco) &&
                _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRemessa)) ||
                contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco)
                return;

            // The extra zero adds one position. With a 12-digit mask, "123" becomes
            // "0000000000123", the 13-character form the removal step expects.
            var mascara = contaCorrente.PropriedadeDaLicenca.NossoNumeroMascara + "0";
            var nossoNumeroCorreto = boletoDeCobranca.NossoNumero.To<ulong>().ToString(mascara);

            boletoDeCobranca.NossoNumero = nossoNumeroCorreto;
        }

        #endregion geração de boletos
    }
}
