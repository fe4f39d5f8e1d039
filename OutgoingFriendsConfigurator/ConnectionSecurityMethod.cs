namespace OutgoingFriends.Configurator
{
	/// <summary>
	/// How E-MailRelay secures its connection to the SMTP server.
	/// </summary>
	public enum ConnectionSecurityMethod
	{
		/// <summary>Plain SMTP.</summary>
		None,
		/// <summary>STARTTLS when the server offers it: --client-tls.</summary>
		TLS,
		/// <summary>SMTP over SSL/TLS from the start: --client-tls-connection.</summary>
		TLSConnection,
	}
}
