/*
 * A return-file reader that its constructor binds to the Citibank UK XML layout. Its engine,
 * record-list and conversion overrides each throw an Exception instead of producing a result.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.CitiUS_CitiUK.CitibankXml
{
    public class RetornoCitibankReinoUnidoXml : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCitibankReinoUnidoXml()
        {
            LayoutBancario = new CitiBankReinoUnidoXmlLayout();
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            throw new System.Exception("Retorno não implementado para esse Layout");
        }

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            throw new System.Exception("Retorno não implementado para esse Layout");
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.Exception("Retorno não implementado para esse Layout");
        }
    }
}
