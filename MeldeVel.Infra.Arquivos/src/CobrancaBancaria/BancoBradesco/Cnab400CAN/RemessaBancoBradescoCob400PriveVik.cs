/*
 * Supplies the engine and the record list for a Bradesco CNAB 400 remittance file.
 * CrieListaDeRegistros adds one header, then one detail per collection document of
 * ContaCorrenteCobranca, then one trailer. Each record takes the next value of a shared instance
 * counter, so the order of those three steps fixes the sequence numbers. A document flagged to
 * carry an invoice record gets the derived detail type with a 44-character key. Every other
 * document gets the base detail type, and the same assignments fill both types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN
{
    public class RemessaBancoBradescoCob400PriveVik : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Running record number shared by the header, the details and the trailer. It starts at
        /// zero and is incremented before each use, so the first record gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400PriveVik()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPriveVik();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // All four record types are registered so the engine can write the mixed list,
            // including the derived detail that carries the invoice key.
            var engine = new MultiRecordEngine(typeof(BancoBradescoCob400HeaderPriveVik), typeof(BancoBradescoCob400Detalhe1PriveVik), typeof(BancoBradescoCob400Detalhe1444PriveVik), typeof(BancoBradescoCob400TrailerPriveVik));

            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The header comes first and the trailer last. With two documents, the header gets
            // sequence 1, the details get 2 and 3, and the trailer gets 4.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(headerArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registro = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registro);
            }
        }

        private BancoBradescoCob400Detalhe1PriveVik ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            BancoBradescoCob400Detalhe1PriveVik registroDetalhe;

            // Documents that ask for an invoice record get the derived type with its extra
            // ChaveNfe field. All assignments below apply to both types.
            if (documento.GerarRegistroNotaFiscalNaRemessa == false)
            {
                registroDetalhe = new BancoBradescoCob400Detalhe1PriveVik();
            }
            else
            {
                registroDetalhe = new BancoBradescoCob400Detalhe1444PriveVik
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };
            }

            registroDetalhe.Aceite = documento.Aceito;
            registroDetalhe.EmailSacado = documento.Sacado.EnderecoDeEmail.RemovaAcentos().EmMaisculo();
            // Every detail carries the account-wide remittance action, not a value taken from the
            // document.
            registroDetalhe.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe.DataEmissao = documento.DataDocumento;
            registroDetalhe.DataVencimento = documento.DataVencimento;
            registroDetalhe.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            // These address fields use null-conditional access and may be left null. The e-mail,
            // registration number, name and CEP lines dereference Sacado directly, so Sacado must
            // be present.
            registroDetalhe.Bairro = documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper();
            registroDetalhe.Cidade = documento.Sacado?.Cidade?.NoAccents().ToUpper();
            registroDetalhe.Uf = documento.Sacado?.Uf?.NoAccents().ToUpper();
            registroDetalhe.Endereco = ObterEnderecoCompletoSacado(documento);
            registroDetalhe.Telefone = documento.Sacado?.Telefone?.SomenteNumeros();
            registroDetalhe.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            registroDetalhe.Especie = documento.TipoDocumento;
            // The counter is read after the other fields, so each detail's number follows the
            // header's and comes before the trailer's.
            registroDetalhe.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            return registroDetalhe;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Only the first invoice's key is used. With no invoices or a null list the key is
            // empty, and the field's right alignment pads it with zeros to 44 characters.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Returns "0" when the action is "01" and either BancoEmiteBoleto or
            // BancoGeraNossoNumero is true; otherwise it sends the document's own number without
            // symbols. Example: action "01" with BancoGeraNossoNumero true gives "0", while action
            // "02" gives the document's number.
            return !(documento.BancoEmiteBoleto == false && documento.BancoGeraNossoNumero == false || ContaCorrenteCobranca.AcaoRemessa != "01")
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Composes "TYPE STREET, NUMBER - COMPLEMENT" in upper case without accents. A missing
            // part becomes empty but its separators stay, and trimming only removes the outer
            // spaces.
            var enderecoSacado = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                                 $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}, " +
                                 $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                                 $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}";

            enderecoSacado = enderecoSacado.Trim();
            enderecoSacado = enderecoSacado.TrimStart();

            return enderecoSacado;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }

        private BancoBradescoCob400TrailerPriveVik ObterTrailer()
        {
            // The trailer takes the counter last, so its sequence number equals the total count of
            // records including itself.
            var trailler = new BancoBradescoCob400TrailerPriveVik
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailler;
        }

        private BancoBradescoCob400HeaderPriveVik ObterRegistroHeaderArquivo()
        {
            // The header is built first, so it takes sequence 1. DataGeracao is the current local
            // date.
            var headerArquivo = new BancoBradescoCob400HeaderPriveVik
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return headerArquivo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The pre-increment returns the new value and advances the shared counter on every
            // call, so each call must match exactly one record.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps CNPJ to "2", CPF to "1" and any other value to "0". The caller converts the
            // result to int.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }
            return "0";
        }
    }
}
