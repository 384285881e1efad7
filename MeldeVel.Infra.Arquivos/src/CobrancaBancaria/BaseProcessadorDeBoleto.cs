/*
 * Base for boleto processors: subclasses compute boletos and render them to streams, while this
 * class holds the current account and the list of available layouts. LayoutBancario and Carteira
 * are looked up again on each access from that account and list, so ContaCorrenteCobranca (set
 * directly or through ObterLayout) and LayoutsBancario must be filled first.
 * ObterProximoNossoNumero, BloquearConvonioVazioSeNecessario and PrepararEImprimirCarnes all work
 * from that state.
 */
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public abstract class BaseProcessadorDeBoleto
    {
        public abstract void CalcularBoleto(List<DocumentoCobranca> documentosCobranca);
        public abstract Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(List<DocumentoCobranca> documentosCobranca);
        public IContaCorrenteCobranca ContaCorrenteCobranca { get; set; }
        public List<ILayoutDeCobranca> LayoutsBancario { get; set; }
        /// <summary>
        /// Returns null when no layout code matches the account's LayoutDeCobranca; Carteira then
        /// fails with a NullReferenceException on LayoutBancario.Carteiras.
        /// </summary>
        public ILayoutDeCobranca LayoutBancario
        {
            get
            {
                return (
                    from x in LayoutsBancario
                    where x.CodigoDoLayout == ContaCorrenteCobranca.LayoutDeCobranca
                    select x
                ).FirstOrDefault();
            }
        }
        /// <summary>
        /// Matches on the wallet code only and returns null if the chosen layout has no wallet with
        /// the account's code.
        /// </summary>
        public ICarteira Carteira
        {
            get
            {
                return (
                    from x in LayoutBancario.Carteiras
                    where x.Codigo == ContaCorrenteCobranca.Carteira.Codigo
                    select x
                ).FirstOrDefault();
            }
        }
        public ILayoutDeCobranca ObterLayout(IContaCorrenteCobranca contaCorrenteCobranca)
        {
            // Storing the account here is what makes LayoutBancario, Carteira and the other
            // members work on this account afterwards.
            ContaCorrenteCobranca = contaCorrenteCobranca;
            return (
                from x in LayoutsBancario
                where x.CodigoDoLayout == contaCorrenteCobranca.LayoutDeCobranca
                select x
                ).FirstOrDefault();
        }

        /// <summary>
        /// Computes the next number without storing it; UltimoNossoNumero is not changed, so the
        /// caller must persist the result. Example: UltimoNossoNumero "99" and FimNossoNumero "99"
        /// give 100, which throws when anoAtual is 0 but restarts at 1 for any positive anoAtual;
        /// with a five-character mask that returns "00001".
        /// </summary>
        public string ObterProximoNossoNumero(int anoAtual = 0)
        {
            const int PRIMEIRO = 1;

            var propriedadeDaLicenca = LayoutBancario.PropriedadeDaLicenca;
            // Convert.ToInt64 turns a null string into 0, so an account with no last number starts
            // at 1; non-numeric text throws a FormatException.
            var l = Convert.ToInt64(ContaCorrenteCobranca.UltimoNossoNumero) + 1;
            if (l > Convert.ToInt64(ContaCorrenteCobranca.FimNossoNumero) && anoAtual == 0)
            {
                throw new Exception($@"Erro: Faixa limite para Nosso Numero [{ContaCorrenteCobranca.UltimoNossoNumero}] para o banco [{ContaCorrenteCobranca.BancoNumero} - {ContaCorrenteCobranca.BancoNome}] no Layoute [{ContaCorrenteCobranca.LayoutDeCobranca}] atingida!");
            }
            else
            {
                if (l > Convert.ToInt64(ContaCorrenteCobranca.FimNossoNumero) && anoAtual > 0)
                {
                    l = PRIMEIRO;
                }
            }
            // PadLeft only adds zeros and never truncates, so a number longer than the mask comes
            // back longer than the mask.
            var proximoNossoNumero = l.ToString().PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Length, '0');
            return proximoNossoNumero;
        }
        public string ObterNovoGuid()
        {
            var guidDoDocumento = Guid.NewGuid().ToString().NoSimbols().ToUpper();
            return guidDoDocumento;
        }
        public void BloquearConvonioVazioSeNecessario()
        {
            // The null-conditional Trim makes a null, empty or whitespace-only convênio all raise
            // the exception.
            if (string.IsNullOrEmpty(ContaCorrenteCobranca.CodigoConvenio?.Trim()))
            {
                throw new Exception("Operação não permitida por que o campo convênio do contrato de cobrança está vazio!");
            }
        }

        /// <summary>
        /// Groups the documents into booklets of at most three titles each and returns the streams
        /// built by impressaoBoleto; formatoDoCarne may be null.
        /// </summary>
        protected Dictionary<DocumentoCobranca, MemoryStream> PrepararEImprimirCarnes(List<DocumentoCobranca> documentosCobranca, ImpressaoBoleto impressaoBoleto, string formatoDoCarne = null)
        {
            // The group key is the document number up to its first space, hyphen or underscore, so
            // "123-1", "123 2" and "123_3" share the key "123"; a null NumeroDocumento throws
            // here.
            var listaGroup = documentosCobranca.GroupBy(x => x.NumeroDocumento.Replace(' ', '_').Replace('-', '_').Split('_')[0]).ToList();
            //Deixar 3 títulos por carnê
            List<DocumentoCobranca> listaDocumentosAgrupados = new List<DocumentoCobranca>();
            listaGroup.ForEach(g =>
            {
                var lista = g.ToList();
                var quantidadePorCarne = 3;
                var contador = 0;
                // A group of seven titles becomes booklets of 3, 3 and 1; a group of three or
                // fewer becomes a single booklet.
                if (lista.Count() > quantidadePorCarne)
                {
                    while (contador < lista.Count())
                    {
                        var titulosDoCarne = lista.Skip(contador).Take(quantidadePorCarne).ToList();
                        // A copy of the booklet's first title heads the booklet, and its
                        // CarnesCobranca holds the titles printed in it.
                        var novo = titulosDoCarne.FirstOrDefault().Copy2();
                        novo.CarnesCobranca = titulosDoCarne;
                        listaDocumentosAgrupados.Add(novo);
                        // Advancing by the number actually taken lets the final short chunk end
                        // the loop.
                        contador += titulosDoCarne.Count();
                    }
                }
                else
                {
                    var novo = lista.FirstOrDefault().Copy2();
                    novo.CarnesCobranca = lista;
                    listaDocumentosAgrupados.Add(novo);
                }
            });
            //Imprimir carnê de pagamento
            return impressaoBoleto.ObterBoletoCarneParaImpressao(listaDocumentosAgrupados, formatoDoCarne, null, 3);
        }
    }
}
