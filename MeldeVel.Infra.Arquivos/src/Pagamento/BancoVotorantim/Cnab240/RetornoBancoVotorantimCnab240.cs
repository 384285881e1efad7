/*
 * Reads Banco Votorantim CNAB 240 return files into a ContaCorrente. The FileHelpers
 * MultiRecordEngine built by CrieEngineDeGeracaoDoArquivo calls RecordSelector for each line.
 * RecordSelector picks a record type from fixed character positions, trying headers, then details,
 * then trailers, and throws when nothing matches. The override
 * ConvertaListaDeRegistrosEmContaCorrente receives the parsed records as an object array. It
 * copies the file header into the account and turns each A and J segment into a
 * TransacaoDePagamento. The payment form comes from the segment's batch header and the
 * authentication from a later Z segment in the same batch.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240
{
    public class RetornoBancoVotorantimCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoVotorantimCnab240()
        {
            LayoutBancario = new VotorantimCnab240Layout();
        }

        /// <summary>
        /// Builds a new account on each call: header fields first, then one payment per A or J
        /// segment. All A payments are added before any J payment, whatever their order in the
        /// file.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            // PreencheHeader reads the header's fields without a null check, so the record list is
            // expected to contain a file header.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);

            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Filtering compares exact runtime types, so instances of a subclass of these record
            // types are not picked up.
            var segmentoA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Votorantim240SegmentoA)).Cast<Votorantim240SegmentoA>();
            var segmentoJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Votorantim240lheSegmentoJ)).Cast<Votorantim240lheSegmentoJ>();
            var segmentoZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Votorantim240lheSegmentoZ)).Cast<Votorantim240lheSegmentoZ>();

            // Declared outside both loops, so when a segment's batch header is not found, forma
            // keeps the value from the previous segment, even one carried from the A loop into the
            // J loop. If no batch header is ever found, it stays at the enum default.
            EnumFormaDePagamento forma = default(EnumFormaDePagamento);
            // The Z records are put into an array once because they are searched again for every A
            // and J segment.
            var segmentoZArray = segmentoZ as Votorantim240lheSegmentoZ[] ?? segmentoZ.ToArray();
            foreach (var a in segmentoA)
            {
                // The batch header is matched on batch number, rescanning the whole record list
                // for each segment.
                var loteAnterior = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Votorantim240oHeaderDeLote)).Cast<Votorantim240oHeaderDeLote>().FirstOrDefault(x => x.LoteServico == a.LoteServico);
                if(loteAnterior != null)
                {
                    forma = (EnumFormaDePagamento) loteAnterior.FormaLancamento;
                }

                // Takes the first Z record, in file order, from the same batch with a higher
                // sequence number. Example: an A at sequence 3 in batch 1, with Z records at
                // sequences 2 and 4 in that batch, gets the Z at 4. With no later Z, the
                // authentication is an empty string.
                var segmentoZAtual = segmentoZArray.FirstOrDefault(x => x.LoteServiço == a.LoteServico && x.NumeroSequencialLote > a.NumeroSequencialLote);

                // For A segments, the due date is set to the payment date. The movement code is
                // trimmed and converted to int before the enum cast. A null occurrence field
                // leaves OcorrenciasDeRetorno null.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)a.CodigoMovimento.Trim().To<int>(),
                    DataDePagamento = a.DataPagamento,
                    DataDeVencimento = a.DataPagamento,
                    Cedente = new EntidadeBancaria { Nome = a.NomeDoFavorecido },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = a.BancoFavorecido },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = a.CodigoBancoCompensacao },
                    SeuNumero = a.SeuNumero,
                    ValorDoPagamento = a.ValorPagamento,
                    NossoNumero = a.NossoNumero,
                    OcorrenciasDeRetorno = a.Ocorrencias?.Trim().ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = forma,
                    AutenticacaoDoPagamento = !string.IsNullOrEmpty(segmentoZAtual?.Autenticacao) ? segmentoZAtual.Autenticacao : ""
                });
            }

            // Mirrors the A loop, but uses separate due and payment dates and takes SeuNumero from
            // ReferenciaSacado. TipoMovimento is cast to the enum directly, and the compensation
            // bank code fills both account fields.
            foreach (var j in segmentoJ)
            {
                var loteAnterior = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Votorantim240oHeaderDeLote)).Cast<Votorantim240oHeaderDeLote>().FirstOrDefault(x => x.LoteServico == j.LoteServiço);
                if (loteAnterior != null)
                {
                    forma = (EnumFormaDePagamento)loteAnterior.FormaLancamento;
                }

                var segmentoZAtual = segmentoZArray.FirstOrDefault(x => x.LoteServiço == j.LoteServiço && x.NumeroSequencialLote > j.NumeroSequencialLote);
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)j.TipoMovimento,
                    DataDePagamento = j.DataPagamento,
                    DataDeVencimento = j.DataVencimento,
                    Cedente = new EntidadeBancaria { Nome = j.NomeCedente },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = j.CodigoBancoCompensacao },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = j.CodigoBancoCompensacao },
                    SeuNumero = j.ReferenciaSacado,
                    ValorDoPagamento = j.ValorPagamento,
                    NossoNumero = j.NossoNumero,
                    OcorrenciasDeRetorno = j.Ocorrencias?.Trim().ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = forma,
                    AutenticacaoDoPagamento = !string.IsNullOrEmpty(segmentoZAtual?.Autenticacao) ? segmentoZAtual.Autenticacao : ""
                });
            }
        }

        /// <summary>
        /// Copies file-header fields into the account's own NumeroDaConta and Sacado.
        /// TipoInscricaoEmpresa is trimmed and parsed to int before the enum cast.
        /// </summary>
        private void PreencheHeader(Votorantim240HeaderDeArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoBancoCompensacao;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoInscricaoEmpresa.Trim().To<int>();
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroInscricaoEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.CodigoAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.NumeroContaCorrente;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoVerificadorConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoConvenioBanco;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoRemessaRetorno;
        }

        /// <summary>
        /// Returns the first record whose exact type is the file header, or null when there is
        /// none.
        /// </summary>
        private Votorantim240HeaderDeArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
            => listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Votorantim240HeaderDeArquivo)).Cast<Votorantim240HeaderDeArquivo>().FirstOrDefault();



        /// <summary>
        /// Registers the record types the engine may build; RecordSelector chooses among them line
        /// by line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(RecordSelector,
                typeof(Votorantim240HeaderDeArquivo),
                typeof(Votorantim240TrailerDoArquivo),
                typeof(Votorantim240oHeaderDeLote),
                typeof(Votorantim240TrailerDoLote),
                typeof(Votorantim240SegmentoA),
                typeof(Votorantim240lheSegmentoJ),
                typeof(Votorantim240lheSegmentoZ));

        /// <summary>
        /// Returns on the first match in the order headers, details, trailers. A line matching none
        /// stops the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var t)) return t;
            if (ValidaDetalhes(recordString, out var type)) return type;
            if (ValidaTrailer(recordString, out var recordSelector1)) return recordSelector1;

            throw new Exception("Layout não identificado ou não suportado pelo sistema" + '\n' + $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// The file trailer is tested before the batch trailer.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Votorantim240TrailerDoArquivo);
                return true;
            }
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Votorantim240TrailerDoLote);
                return true;
            }
            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// Indices are zero-based: the line must start with 655 and have 5 at index 7. The file
        /// trailer has 9 at index 7, so it never satisfies this check.
        /// </summary>
        private bool SeForTrailerDoLote(string recordString)
            => recordString.Substring(0, 3) == "655" && recordString.Substring(7, 1) == "5";

        /// <summary>
        /// The file trailer is recognised by its first eight characters alone.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith("65599999");

        /// <summary>
        /// The segment letter sits at index 13 of a detail line. J lines are further split on
        /// indices 17-18, so the J and J52 checks never both match.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Votorantim240SegmentoA);
                return true;
            }
            
            if (SeforSegmentoB(recordString))
            {
                type1 = typeof(Votorantim240SegmentoB);
                return true;
            }
            
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Votorantim240lheSegmentoJ);
                return true;
            }
            
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Votorantim240SegmentoJ52);
                return true;
            }
            
            if (SeforSegmentoZ(recordString))
            {
                type1 = typeof(Votorantim240lheSegmentoZ);
                return true;
            }
            
            type1 = null;
            return false;
        }

        private bool SeforSegmentoZ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";

        /// <summary>
        /// Example: a detail line with J at index 13 and 52 at indices 17-18 fails here and is
        /// taken by SeForSegmentoJ52. Any other pair at indices 17-18 stays a plain J.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        
        private static bool SeForSegmentoJ52(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";

        private bool SeforSegmentoB(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        private bool SeforSegmentoA(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";

        
        /// <summary>
        /// Detail lines start with 655 and carry 3 at index 7; every segment check builds on this
        /// test.
        /// </summary>
        private static bool SeForTipoDeRegistroDetalhe(string recordString)
            => recordString.StartsWith("655") && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// The file header is tested before the batch header.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Votorantim240HeaderDeArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Votorantim240oHeaderDeLote);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Unlike the other checks, this one does not test the 655 prefix. It needs 1C at indices
        /// 7-8 and either 040 or 030 at indices 13-15. PadLeft(3, '0') turns 40 into 040 and leaves
        /// 030 unchanged.
        /// </summary>
        private bool SeForHeaderDoLote(string recordString)
            => recordString.Substring(7, 2) == "1C" && (recordString.Substring(13,3) == "40".PadLeft(3, '0') || recordString.Substring(13, 3) == "030".PadLeft(3, '0'));

        /// <summary>
        /// Matched on the first eight characters only, and tried before the batch header check.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith("65500000");
    }
}
