/*
 * Plain record for one mail message that keeps its header, body and metadata as strings, along
 * with grouped attachment lists and a NextNode link that lets NodeStack chain items without a
 * separate node type.
 */
using System.Collections.Generic;

namespace MailModel
{
	internal class MailItem
	{
		public int Index;
		public string Sender;
		public string Recipient;
		public string Subject;
		public string Body;
		/// <summary>
		/// Dates are stored as text rather than DateTime, so code that reads them must do any
		/// parsing or ordering itself.
		/// </summary>
		public string SentDate;
		public string FolderPath;
		public string Category;
		public string Priority;
		public string MessageId;
		/// <summary>
		/// Holds attachments as a list of lists so they can be kept in groups. It starts empty
		/// rather than null, so callers can add to it without a check.
		/// </summary>
		public List<List<NSFtoPSTConverter.AttachmentList>> AttachmentGroups = new List<List<NSFtoPSTConverter.AttachmentList>>();
		public string Cc;
		public string Bcc;
		public string ConversationTopic;
		public string ReplyTo;
		public string Importance;
		public string Sensitivity;
		public string Flags;
		public string CreatedDate;
		public string ModifiedDate;
		public string Keywords;
		public string Location;
		public string Organizer;
		public string Timezone;
		public string Language;
		public string Charset;
		public string Encoding;
		public string MimeType;
		public string Extension;
		public string Size;
		public string Checksum;
		public string Parent;
		public string Root;
		public string Owner;
		public string Account;
		public string Domain;
		public string UserName;
		public string Password;
		public string Server;
		public string Port;
		public string Protocol;
		public string Url;
		public string Label;
		public string Notes;
		public string Comments;
		public string Tags;
		public string Title;
		public string Author;
		public string Version;
		public string Revision;
		public string Guid;
		public string Uid;
		public string Hash;
		public string Salt;
		public string Token;
		public string Secret;
		public string Key;
		public string Status;
		public string Reason;
		public string Code;
		public string Note;
		public string Prefix;
		public string Suffix;
		public string Format;
		public string Source;
		public string Target;
		public string Mode;
		public string Kind;
		/// <summary>
		/// NodeStack.Push sets this to the previous top, and null marks the last item in a chain.
		/// </summary>
		public MailItem NextNode; 
	}
}
