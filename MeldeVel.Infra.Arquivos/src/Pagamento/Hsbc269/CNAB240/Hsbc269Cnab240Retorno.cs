/*
 * Reads CNAB240 payment return files and turns them into a ContaCorrente with a list of payments.
 * A FileHelpers MultiRecordEngine, built in CrieEngineDeGeracaoDoArquivo, calls RecordSelector for
 * each line, and the selector picks the record class by looking at fixed character positions. It
 * throws when no class fits. ConvertaListaDeRegistrosEmContaCorrente takes the parsed records as
 * an object array, fills the account data from the file header and builds one TransacaoDePagamento
 * per A, J and O detail segment. Each payment takes its payment form from the header of its lot
 * and its authentication from a later Z segment of the same lot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240
{
    /// <summary>
    /// Responsável pela leitura de arquivos do tipo Hsbc 269, Cnab240, para pagamentos.
    /// </summary>
    public class Hsbc269Cnab240Retorno : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// Two-character code compared with indexes 132 and 133 of an N segment line. This value
        /// selects the GPS class and N2DarfNormal selects the DARF class.
        /// </summary>
        public const string N1Gps = "17";
        public const string N2DarfNormal = "16";

        /// <summary>
        /// Inicializa uma nova instancia
        /// </summary>
        public Hsbc269Cnab240Retorno()
        {
            // Each instance gets its own Hsbc269Cnab240Layout in LayoutBancario.
            LayoutBancario = new Hsbc269Cnab240Layout();
        }

        /// <summary>
        /// Cria engine do tipo MultiRecord que gera os arquivos em layout por banco.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine can only build records of the types it was created with, so every type
            // RecordSelector can return must be in this list. A new segment class needs both a
            // selector branch and an entry here.
            return new MultiRecordEngine(RecordSelector, 
                typeof (Hsbc269Cnab240RegistroHeaderArquivo),
                typeof (Hsbc269Cnab240RegistroTrailerDoArquivo),

                typeof (Hsbc269Cnab240RegistroHeaderDoLote1),
                typeof (Hsbc269Cnab240RegistroTrailerDoLote),
                typeof (Hsbc269Cnab240DetalheSegmentoA),
                typeof (Hsbc269Cnab240DetalheSegmentoB),
                typeof (Hsbc269Cnab240DetalheSegmentoJ),
                typeof (Hsbc269Cnab240DetalheSegmentoJ52),
                typeof (Hsbc269Cnab240DetalheSegmentoN1GPS),
                typeof (Hsbc269Cnab240DetalheSegmentoN2DarfNormal),
                typeof (Hsbc269Cnab240DetalheSegmentoW),

                typeof (Hsbc269Cnab240DetalheSegmentoO),

                typeof (Hsbc269RetornoCnab240DetalheSegmentoZ));
        }

        /// <summary>
        /// Seletor de registro de acordo com texto da linha. 
        /// </summary>
        /// <param name="engine">Engine do tipo <see cref="MultiRecordEngine"/>.</param>
        /// <param name="recordString">Texto que representa o registro.</param>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type recordSelector;
            // Checks run as headers, then details, then trailers, and the first match decides the
            // type. For example, a line starting with 26999999 has 9 at index 7, so it fails every
            // header and detail check and is matched by SeForTrailerDoArquivo.
            if (ValidaHeaders(recordString, out recordSelector)) return recordSelector;
            if (ValidaDetalhes(recordString, out recordSelector)) return recordSelector;
            if (ValidaTrailer(recordString, out recordSelector)) return recordSelector;

            // Any line that no check recognises ends the read here, with the line text in the
            // message. A line shorter than the offsets read, such as a blank line, throws
            // ArgumentOutOfRangeException from Substring before it gets this far.
            throw new Exception("Layout não identificado ou não suportado pelo sistema" +
                "\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Tests the file header first and then the lot header. With no match it sets type to null
        /// and returns false, so RecordSelector moves on to the detail checks.
        /// </summary>
        static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (Hsbc269Cnab240RegistroHeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof (Hsbc269Cnab240RegistroHeaderDoLote1);
                return true;
            }

            type = null;
            return false;
        }

        static bool SeForHeaderDoArquivo(string recordString)
        {
            // In the CNAB240 layout index 7 holds the record type. This check therefore needs 269
            // in the first three characters, 0000 in the next four and record type 0.
            return recordString.StartsWith("26900000");
        }

        static bool SeForHeaderDoLote(string recordString)
        {
            // Reads indexes 7 and 8 together: record type 1 followed by C. The first three
            // characters are not checked, and a line shorter than nine characters throws here.
            return recordString.Substring(7, 2) == "1C";
        }

        /// <summary>
        /// Tries the detail classes in a fixed order and stops at the first match. When none fits,
        /// type is null and the method returns false.
        /// </summary>
        static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeforSegmentoA(recordString))
            {
                type = typeof (Hsbc269Cnab240DetalheSegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type = typeof(Hsbc269Cnab240DetalheSegmentoB);
                return true;
            }

            // J52 lines also have J at index 13, so they are excluded here and fall through to the
            // next check. Example: a line with 269 at the start, 3 at index 7, J at index 13 and
            // 52 at indexes 17 and 18 becomes Hsbc269Cnab240DetalheSegmentoJ52. With any other
            // pair there, it becomes Hsbc269Cnab240DetalheSegmentoJ.
            if (SeForSegmentoJ(recordString) && !SeForSegmentoJ52(recordString))
            {
                type = typeof (Hsbc269Cnab240DetalheSegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type = typeof (Hsbc269Cnab240DetalheSegmentoJ52);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type = typeof (Hsbc269RetornoCnab240DetalheSegmentoZ);
                return true;
            }

            // From here on the checks do not call SeForBancoItauTipoRegistro. N, O and W lines are
            // matched on record type 3 and the segment letter alone, whatever their first three
            // characters are.
            if (SeForSegmentoN1(recordString))
            {
                type = typeof (Hsbc269Cnab240DetalheSegmentoN1GPS);
                return true;
            }

            if (SeForSegmentoN2(recordString))
            {
                type = typeof (Hsbc269Cnab240DetalheSegmentoN2DarfNormal);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type = typeof(Hsbc269Cnab240DetalheSegmentoO);
                return true;
            }

            if (SeForSegmentoW(recordString))
            {
                type = typeof (Hsbc269Cnab240DetalheSegmentoW);
                return true;
            }

            type = null;
            return false;
        }

        static bool SeforSegmentoA(string recordString)
        {
            // Index 13 holds the segment letter of a detail record.
            return SeForBancoItauTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";
        }

        static bool SeForSegmentoB(string recordString)
        {
            return SeForBancoItauTipoRegistro(recordString) && recordString.Substring(13, 1) == "B";
        }

        static bool SeForSegmentoJ(string recordString)
        {
            return SeForBancoItauTipoRegistro(recordString) && recordString.Substring(13, 1) == "J";
        }

        static bool SeForSegmentoJ52(string recordString)
        {
            return SeForBancoItauTipoRegistro(recordString)
                && recordString.Substring(13, 1) == "J"
                && recordString.Substring(17, 2) == "52";
        }

        static bool SeForSegmentoZ(string recordString)
        {
            return SeForBancoItauTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";
        }

        static bool SeForSegmentoN1(string recordString)
        {
            // The short-circuiting && reads indexes 132 and 133 only for lines with N at index 13,
            // and such lines need at least 134 characters. An N line with neither N1Gps nor
            // N2DarfNormal there matches no later check and reaches the exception in
            // RecordSelector.
            return (recordString.Substring(7, 1) == "3") 
                && (recordString.Substring(13, 1) == "N")
                && (recordString.Substring(132, 2) == N1Gps);
        }

        static bool SeForSegmentoN2(string recordString)
        {
            return (recordString.Substring(7, 1) == "3")
                && (recordString.Substring(13, 1) == "N")
                && (recordString.Substring(132, 2) == N2DarfNormal);
        }

        static bool SeForSegmentoO(string recordString)
        {
            return (recordString.Substring(7, 1) == "3")
                && (recordString.Substring(13, 1) == "O");
        }

        static bool SeForSegmentoW(string recordString)
        {
            return (recordString.Substring(7, 1) == "3")
                && (recordString.Substring(13, 1) == "W");
        }

        static bool SeForBancoItauTipoRegistro(string recordString)
        {
            // Shared by the A, B, J, J52 and Z checks. The line must begin with 269 and have
            // record type 3 at index 7.
            return recordString.Substring(0, 3) == "269" && recordString.Substring(7, 1) == "3";
        }

        static bool ValidaTrailer(string recordString, out Type recordSelector)
        {
            // A lot trailer is recognised by 269 plus record type 5 at index 7. The file trailer
            // needs the whole 26999999 prefix, record type 9 included.
            if (SeForBancoLote(recordString))
            {
                recordSelector = typeof(Hsbc269Cnab240RegistroTrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector = typeof(Hsbc269Cnab240RegistroTrailerDoArquivo);
                return true;
            }

            recordSelector = null;
            return false;
        }

        static bool SeForBancoLote(string recordString)
        {
            return recordString.Substring(0, 3) == "269" && recordString.Substring(7, 1) == "5";
        }

        static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("26999999");
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(Object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Header data is filled first and payments after, both into the same new instance. A
            // missing file header leaves only the payments filled.
            var contaCorrente = new ContaCorrente();
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Each list keeps only records whose runtime type equals the class exactly, so
            // subclasses are not picked up. The A, J and O lists are lazy queries that re-run on
            // every use, including inside the Any calls below. The Z list is built once with
            // ToList.
            IEnumerable<Hsbc269Cnab240DetalheSegmentoA> listaSegA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240DetalheSegmentoA)).Cast<Hsbc269Cnab240DetalheSegmentoA>();
            IEnumerable<Hsbc269Cnab240DetalheSegmentoJ> listaSegJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240DetalheSegmentoJ)).Cast<Hsbc269Cnab240DetalheSegmentoJ>();
            IEnumerable<Hsbc269Cnab240DetalheSegmentoO> listaSegO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240DetalheSegmentoO)).Cast<Hsbc269Cnab240DetalheSegmentoO>();
            var listaDeSeguimentoZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269RetornoCnab240DetalheSegmentoZ)).Cast<Hsbc269RetornoCnab240DetalheSegmentoZ>().ToList();
            // Declared once for all three loops. A segment whose lot has no matching header
            // therefore gets the value set for the previous segment, or the enum default if none
            // was set yet.
            var formaDePagamento = default(EnumFormaDePagamento);

            // Payments are appended in three passes: all A segments, then all J, then all O. The
            // list order follows segment kind rather than line order in the file.
            foreach (Hsbc269Cnab240DetalheSegmentoA segmentoA in listaSegA)
            {
                // Scans the whole record array for a lot header with the same LoteDeServico.
                // FirstOrDefault takes the first one if several match and yields null when none
                // does.
                var db = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240RegistroHeaderDoLote1)).Cast<Hsbc269Cnab240RegistroHeaderDoLote1>().FirstOrDefault(x => x.LoteDeServico == segmentoA.LoteDeServico);
                // The authentication comes from the first Z segment of the same lot whose sequence
                // number is greater than the segment's own, with no A of the lot between them. For
                // example, an A at sequence 3 followed by Z segments at 4 and 8 takes the one at 4.
                var dhv = listaDeSeguimentoZ.Where(x => x.CodigoDoLote == segmentoA.LoteDeServico)
                                            .OrderBy(x => x.NumeroSequencialDoRegistro)
                                            .Where(x => x.NumeroSequencialDoRegistro.To<int>() > segmentoA.NumeroSequencialDoRegistroNoLote.To<int>()
                                                && !listaSegA.Any(p => p.LoteDeServico == segmentoA.LoteDeServico && p.NumeroSequencialDoRegistroNoLote.To<int>() > segmentoA.NumeroSequencialDoRegistroNoLote.To<int>() && p.NumeroSequencialDoRegistroNoLote.To<int>() < x.NumeroSequencialDoRegistro.To<int>()))
                                            .FirstOrDefault();

                if (db != null)
                {
                    // FormaDeLancamento is converted with To<int>() and cast straight to the enum.
                    // A code with no named member still yields an enum value holding that number.
                    formaDePagamento = (EnumFormaDePagamento)db.FormaDeLancamento.To<int>();
                }

                // ContaFavorecido and NumeroDaConta get two separate objects holding the same bank
                // code. Dates are parsed with the day, month and four-digit year pattern ddMMyyyy.
                // AutenticacaoDoPagamento becomes an empty string when no Z segment qualifies.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataPagamentoRet.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria { Nome = segmentoA.NomeDoFavorecido },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    SeuNumero = segmentoA.NumeroDocumentoCliente,
                    ValorDoPagamento = segmentoA.ValorPagamento,
                    OcorrenciasDeRetorno = segmentoA.OcorrenciaRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = dhv?.AutenticacaoPagamento ?? "",
                });
            }

            foreach (var segmentoJ in listaSegJ)
            {
                var db = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240RegistroHeaderDoLote1)).Cast<Hsbc269Cnab240RegistroHeaderDoLote1>().FirstOrDefault(x => x.LoteDeServico == segmentoJ.LoteDeServico);
                // Uses the same Z rule as the A pass, but only other J segments of the lot block a
                // match. An A or O segment lying between them does not.
                var dhv = listaDeSeguimentoZ.Where(x => x.CodigoDoLote == segmentoJ.LoteDeServico)
                                            .OrderBy(x => x.NumeroSequencialDoRegistro)
                                            .Where(x => x.NumeroSequencialDoRegistro.To<int>() > segmentoJ.NumeroSequencialDoRegistroNoLote.To<int>()
                                                && !listaSegJ.Any(p => p.LoteDeServico == segmentoJ.LoteDeServico && p.NumeroSequencialDoRegistroNoLote.To<int>() > segmentoJ.NumeroSequencialDoRegistroNoLote.To<int>() && p.NumeroSequencialDoRegistroNoLote.To<int>() < x.NumeroSequencialDoRegistro.To<int>())).FirstOrDefault();

                if (db != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)db.FormaDeLancamento.To<int>();
                }
                // Unlike the A pass, J payments also carry DataDeVencimento and CodigoDeBarras.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = segmentoJ.DataDeVencimento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria { Nome = segmentoJ.NomeDoCedente },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    SeuNumero = segmentoJ.NumDocCliente,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    CodigoDeBarras = segmentoJ.CodigoDeBarras,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencia.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = dhv?.AutenticacaoPagamento ?? "",
                });
            }

            foreach (Hsbc269Cnab240DetalheSegmentoO segmentoO in listaSegO)
            {
                var db = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240RegistroHeaderDoLote1)).Cast<Hsbc269Cnab240RegistroHeaderDoLote1>().FirstOrDefault(x => x.LoteDeServico == segmentoO.LoteDeServico);
                // In this pass the lot numbers of the Z segments and of the other O segments go
                // through To<int>() before comparing. The A and J passes compare them as they are.
                var dhv = listaDeSeguimentoZ.Where(x => x.CodigoDoLote.To<int>() == segmentoO.LoteDeServico.To<int>())
                                            .OrderBy(x => x.NumeroSequencialDoRegistro)
                                            .Where(x => x.NumeroSequencialDoRegistro.To<int>() > segmentoO.NumeroSequencialDoRegistroNoLote.To<int>()
                                                && !listaSegO.Any(p => p.LoteDeServico.To<int>() == segmentoO.LoteDeServico.To<int>() && p.NumeroSequencialDoRegistroNoLote.To<int>() > segmentoO.NumeroSequencialDoRegistroNoLote.To<int>() && p.NumeroSequencialDoRegistroNoLote.To<int>() < x.NumeroSequencialDoRegistro.To<int>())).FirstOrDefault();

                if (db != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)db.FormaDeLancamento.To<int>();
                }
                // O payments take the payee name from NomeDoOrgao and, like J payments, carry a
                // due date and a barcode.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDePagamento.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = segmentoO.DataDeVencimento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria { Nome = segmentoO.NomeDoOrgao },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoO.CodigoDoBanco },
                    SeuNumero = segmentoO.NumeroDocumentoCliente,
                    ValorDoPagamento = segmentoO.ValorDoPagamento,
                    CodigoDeBarras = segmentoO.CodigoDeBarras,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciaRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = dhv?.AutenticacaoPagamento ?? "",
                });
            }
        }

        static Hsbc269Cnab240RegistroHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when the file has no header record. It throws
            // InvalidOperationException when there is more than one.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Hsbc269Cnab240RegistroHeaderArquivo)).Cast<Hsbc269Cnab240RegistroHeaderArquivo>().SingleOrDefault();
        }

        static void PreencheHeader(Hsbc269Cnab240RegistroHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // Without a header the account keeps whatever values the new ContaCorrente already
            // had.
            if (headerDoArquivo == null)
                return;

            // Writes into the existing NumeroDaConta and Sacado objects of the account instead of
            // replacing them.
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            
            // The inscription type number is cast directly to EnumTipoDeInscricaoGenerico, so an
            // unnamed value passes through unchanged.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico) headerDoArquivo.TipoDeInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroInscricaooDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.EmpresaNome;
            
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.EmpresaContaNumero;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.EmpresaAgenciaNumero;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDaRemessaOuRetorno;
        }
    }
}
