/*
 * Handler signature for events that carry that created-database flag.
 */
namespace evveVio.Database
{	
	public delegate void CreateDatabaseEventHandler(object sender, CreateDatabaseEventArgs arg);		
}
