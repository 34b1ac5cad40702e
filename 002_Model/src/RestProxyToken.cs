namespace Model 
{
    /// <summary>
    /// Classe que encapsula os dois parametros necessarios
    /// para enviar num pedido http
    /// 
    /// - user token: informacao extra que pode ser importante ao longo dos envios
    /// - url: estes pedidos serao todos de modo get, logo os parametros necessarios
    /// stao contidos no endereco web do servico
    /// 
    /// </summary>
	public class RestProxyToken
	{
        /// <summary>
        /// An object of any kind, passed along with the request unchanged.
        /// </summary>
        public object UserToken { get; set; }
        public string Url { get; set; }
    }
}
