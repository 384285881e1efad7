/*
 * Computes the three check digits C1, C2 and C3 for the first line of a check, for each collection
 * document. Each digit comes from passing one digit string to the same
 * CalculaDigitoLinha1DoChequeModulo11 routine of the shared ModuloCalculo. The constructor
 * registers a single CNAB 240 check layout in LayoutsBancario. CalcularBoleto writes the digits
 * back into the documents it is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque
{
    public class BancoDoBrasilProcessarCheque : BaseProcessadorDeBoleto
    {
        private readonly ModuloCalculo _moduloDeCalculo;

        public BancoDoBrasilProcessarCheque()
        {
            LayoutsBancario = new List<ILayoutDeCobranca>
            {
                new BancoDoBrasilCobCheque240Layout()
            };

            _moduloDeCalculo = new ModuloCalculo();
        }

        /// <summary>
        /// The documents are changed in place and nothing is returned. Each document's three digits
        /// depend only on its own fields, so the order of the documents does not matter.
        /// </summary>
        public override void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            foreach (var documento in documentosCobranca)
            {
                documento.ChequeC1 = CalcularLinha1C1(documento);
                documento.ChequeC2 = CalcularLinha1C2(documento);
                documento.ChequeC3 = CalcularLinha1C3(documento);

            }
        }

        private int CalcularLinha1C3(DocumentoCobranca documento)
        {
            var c3 = documento.NumeroDoCheque;

            var digito = _moduloDeCalculo.CalculaDigitoLinha1DoChequeModulo11(c3);

            return digito;
        }

        /// <summary>
        /// Only the part before the first hyphen is used, so a check digit written after a hyphen
        /// in the account number is left out of C2.
        /// </summary>
        private int CalcularLinha1C2(DocumentoCobranca documento)
        {
            var conta = documento.ContaCorrenteSacado.NumeroDaConta.Split('-')[0];

            var digito = _moduloDeCalculo.CalculaDigitoLinha1DoChequeModulo11(conta);

            return digito;
        }

        /// <summary>
        /// C1 covers the collecting bank, the payer's bank and the payer's agency. For example,
        /// "1-9", "1" and "123-4" become "001" + "001" + "0123" = "0010010123" before the digit is
        /// computed.
        /// </summary>
        private int CalcularLinha1C1(DocumentoCobranca documento)
        {
            var numeroBanco = documento.NumeroBanco.Split('-')[0].PadLeft(3, '0').MaxLength(3);

            var bancoSacado = documento.ContaCorrenteSacado.CodigoDoBanco.Split('-')[0].PadLeft(3, '0').MaxLength(3);

            var agencia = documento.ContaCorrenteSacado.NumeroDaAgencia.Split('-')[0].PadLeft(4, '0').MaxLength(4);

            var c1 = numeroBanco + bancoSacado + agencia;

            var digito = _moduloDeCalculo.CalculaDigitoLinha1DoChequeModulo11(c1);

            return digito;
        }

        public override Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca)
        {
            return null;
        }
    }
}
