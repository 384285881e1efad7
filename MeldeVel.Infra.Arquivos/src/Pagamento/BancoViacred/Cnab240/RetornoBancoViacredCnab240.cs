/*
 * Reads a CNAB 240 return file of bill payments into a ContaCorrente holding one
 * TransacaoDePagamento per segment J. The MultiRecordEngine built here calls RecordSelector for
 * each line, which tries headers first, then the J detail variants, then trailers. These tests use
 * fixed character offsets and the bank code in ContaCorrente, and any line none of them matches
 * stops the read with an exception. ConvertaListaDeRegistrosEmContaCorrente then takes the parsed
 * records as one object array. It fills the account and company data from the file header and
 * joins each J to its batch header and its J99.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240
{
    public class RetornoBancoViacredCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoViacredCnab240()
        {
            LayoutBancario = new BancoViacredCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type that RecordSelector can return is registered here, because the engine
            // only builds record types from this list.
            return new MultiRecordEngine(this.RecordSelector,
                                                         typeof(BancoViacred240HeaderArquivo),
                                                            typeof(BancoViacred240TrailerDoArquivo),
                                                            typeof(BancoViacred240TrailerDoLote),
                                                         typeof(BancoViacred240HeaderDoLoteV018),
                                                         typeof(BancoViacred240SegmentoJ),
                                                         typeof(BancoViacred240SegmentoJ52),
                                                         typeof(BancoViacred240SegmentoJ99)
                                                        );
        }
        /// <summary>
        /// Headers are tested first, so a line starting with the bank code and "00000" never
        /// reaches the detail tests. The checks read fixed offsets with Substring, so a line too
        /// short for an offset throws ArgumentOutOfRangeException instead of reaching the message
        /// below.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type)) return type;
            Type type3;
            if (ValidaDetalhes(recordString, out type3)) return type3;

            if (ValidaTrailer(recordString, out type)) return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" + $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString)) { type = typeof(BancoViacred240HeaderArquivo); return true; }
            else if (SeForHeaderDoLoteV045(recordString)) { type = typeof(BancoViacred240HeaderDoLoteV018); return true; }
            else { type = null; return false; }
        }

        /// <summary>
        /// For example, with bank code "123" this matches lines that start "12300000".
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{this.ContaCorrente.CodigoDoBanco}00000");

        /// <summary>
        /// All three conditions must hold: "1" at offset 7, "C" at offset 8 and "045" at offsets
        /// 13-15.
        /// </summary>
        private bool SeForHeaderDoLoteV045(string recordString) => recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "045".PadLeft(3, '0');

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoJ(recordString)) { type1 = typeof(BancoViacred240SegmentoJ); return true; }
            if (SeForSegmentoJ52(recordString)) { type1 = typeof(BancoViacred240SegmentoJ52); return true; }
            if (SeForSegmentoJ99(recordString)) { type1 = typeof(BancoViacred240SegmentoJ99); return true; }


            type1 = null; return false;
        }

        /// <summary>
        /// The three J variants share the detail prefix and "J" at offset 13, and differ only at
        /// offsets 17-18. So at most one of them matches a given line, and J takes anything other
        /// than "52" or "99".
        /// </summary>
        private bool SeForSegmentoJ(string recordString) =>
             SeForTipoDeRegistroDetalhe(recordString)
            && recordString.Substring(13, 1) == "J"
            && recordString.Substring(17, 2) != "52"
            && recordString.Substring(17, 2) != "99";
        private bool SeForSegmentoJ52(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString)
           && recordString.Substring(13, 1) == "J"
           && recordString.Substring(17, 2) == "52";

        private bool SeForSegmentoJ99(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString)
           && recordString.Substring(13, 1) == "J"
           && recordString.Substring(17, 2) == "99";

        /// <summary>
        /// A detail line starts with the bank code and has "3" at offset 7. StartsWith throws
        /// ArgumentNullException if the bank code is null.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith(this.ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "3";

        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString)) { recordSelector1 = typeof(BancoViacred240TrailerDoLote); return true; }
            if (SeForTrailerDoArquivo(recordString)) { recordSelector1 = typeof(BancoViacred240TrailerDoArquivo); return true; }

            recordSelector1 = null; return false;
        }

        private bool SeForTrailerDoLote(string recordString) => recordString.Substring(0, 3) == this.ContaCorrente.CodigoDoBanco && recordString.Substring(7, 1) == "5";

        /// <summary>
        /// Unlike the other tests, this one turns a null bank code into "". StartsWith("") is true
        /// for every line, so the "9" at offset 7 alone then decides.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith(ContaCorrente.CodigoDoBanco ?? "") && recordString.Substring(7, 1).Contains("9");

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            BancoViacred240HeaderArquivo headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Both queries are deferred, so each use scans the record array again, including the
            // Any inside the J99 match below.
            var detalhesj = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoViacred240SegmentoJ)).Cast<BancoViacred240SegmentoJ>();
            // Example of the matching below: batch 1 holds J seq 1, J99 seq 2, J seq 3 and J99 seq
            // 4. The J at 1 sees candidates 2 and 4, and 4 is dropped because J 3 lies between
            // them. So J 1 takes 2 and J 3 takes 4.
            var respostasDosBoletos = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoViacred240SegmentoJ99)).Cast<BancoViacred240SegmentoJ99>();

            foreach (var segmentoJ in detalhesj)
            {
                // For each J, this takes the first batch header with the same batch code. When the
                // batch has no header, formaDePagamento stays 0.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoViacred240HeaderDoLoteV018)).Cast<BancoViacred240HeaderDoLoteV018>()
                    .Where(x => x.CodigoDoLote == segmentoJ.CodigoDoLote)
                    .FirstOrDefault();

                CNAB240.EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLote != null)
                {
                    formaDePagamento = (CNAB240.EnumFormaDePagamento)headerDoLote.FormaDePagamento.To<int>();
                }

                // The J99 reply is the first one in the same batch whose sequence number is higher
                // than the J's, so it must come after its J. A J99 that follows a later J of the
                // same batch belongs to that later J and is not taken.
                var segmentoNovoC = respostasDosBoletos
                               .Where(x => x.CodigoDoLote == segmentoJ.CodigoDoLote
                               && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                               && !detalhesj.Any(j => j.CodigoDoLote == segmentoJ.CodigoDoLote
                                   && j.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                                   && j.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro))
                               .FirstOrDefault();

                // A payment is added for every J, whether or not a J99 was found. Without a J99,
                // AutenticacaoDoPagamento is "" and NumeroDoDocumento is null. ContaFavorecido and
                // NumeroDaConta receive only the J line's bank code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento?.To<int>(),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido,
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoNovoC?.CodigoAutenticacao ?? "",
                    NumeroDoDocumento = segmentoNovoC?.NumeroDocumento
                });
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when the file has no header line, and throws
        /// InvalidOperationException when it has more than one.
        /// </summary>
        private static BancoViacred240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno
                           .Where(c => c.GetType() == typeof(BancoViacred240HeaderArquivo)).Cast<BancoViacred240HeaderArquivo>()
                           .SingleOrDefault();
        }

        /// <summary>
        /// The inscription type int is cast straight to EnumTipoDeInscricaoGenerico. The
        /// one-character remessa/retorno code becomes CodigoDeOrigemDoArquivo through
        /// To&lt;int&gt;().
        /// </summary>
        private static void PreencheHeader(BancoViacred240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // Without a file header, the account and company data are left as the new
            // ContaCorrente had them, but the payments are still filled afterwards.
            if (headerDoArquivo == null) return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno.To<int>();
        }
    }
}
