// Stand-in for Windows Contacts reached through the Microsoft.Communications.Contacts wrapper (ContactManager, Contact,
// names, positions, phone numbers): contacts are kept in memory per contacts directory (the directory itself is
// created so that its sub-folders can be listed). Only the members SOLRITOR.AddressBooks calls. Written from
// those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Communications.Contacts
{
    /// <summary>
    /// Keeps contacts in a static in-memory dictionary per root directory, so every ContactManager
    /// given the same directory shares one store for the life of the process and nothing is written
    /// to disk, whereas Windows Contacts keeps each contact as a file in that folder. CreateContact
    /// gives a contact that GetContactCollection and TryGetContact see only after its
    /// CommitChanges, and GetContactCollection returns a copied list, so later commits or removals
    /// do not change an enumeration already taken.
    /// </summary>
    public enum NameCatenationOrder { GivenNameFirst, FamilyNameFirst }

    public class ContactManager
    {
        static readonly Dictionary<string, Dictionary<string, Contact>> stores = new Dictionary<string, Dictionary<string, Contact>>();
        readonly Dictionary<string, Contact> contacts;

        public ContactManager() : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contacts"), false) { }

        public ContactManager(string rootDirectory, bool unused)
        {
            RootDirectory = rootDirectory;
            Directory.CreateDirectory(rootDirectory);
            lock (stores)
            {
                if (!stores.TryGetValue(rootDirectory, out contacts))
                    stores[rootDirectory] = contacts = new Dictionary<string, Contact>();
            }
        }

        public string RootDirectory { get; private set; }
        /// <summary>The user's own contact; this store has none.</summary>
        public Contact MeContact { get { return null; } }

        public ContactCollection GetContactCollection() { lock (contacts) return new ContactCollection(new List<Contact>(contacts.Values)); }
        public Contact CreateContact() { return new Contact(contacts); }
        public bool TryGetContact(string id, out Contact contact) { lock (contacts) return contacts.TryGetValue(id ?? "", out contact); }
        public bool Remove(string id) { lock (contacts) return contacts.Remove(id ?? ""); }
    }

    public class ContactCollection : IEnumerable<Contact>
    {
        readonly List<Contact> list;
        internal ContactCollection(List<Contact> _list) { list = _list; }
        public IEnumerator<Contact> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Contact
    {
        readonly Dictionary<string, Contact> store;
        internal Contact(Dictionary<string, Contact> _store)
        {
            store = _store;
            Id = "/GUID:\"" + Guid.NewGuid().ToString() + "\"";
            Names = new LabeledCollection<Name>(new Name(null, null, null, NameCatenationOrder.GivenNameFirst));
            Positions = new LabeledCollection<Position>(new Position(null, null, null, null, null, null, null));
            PhoneNumbers = new LabeledCollection<PhoneNumber>(null);
        }
        public string Id { get; private set; }
        public string Notes { get; set; }
        public LabeledCollection<Name> Names { get; private set; }
        public LabeledCollection<Position> Positions { get; private set; }
        public LabeledCollection<PhoneNumber> PhoneNumbers { get; private set; }
        /// <summary>Stores the contact (new or changed) in its contacts directory.</summary>
        public void CommitChanges() { lock (store) store[Id] = this; }
    }

    /// <summary>Entries with labels and a default entry (the empty value when there is none).</summary>
    public class LabeledCollection<T>
    {
        readonly List<T> items = new List<T>();
        readonly List<string[]> labels = new List<string[]>();
        readonly T empty;
        internal LabeledCollection(T _empty) { empty = _empty; }
        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public int DefaultIndex { get; set; }
        public T Default { get { return DefaultIndex >= 0 && DefaultIndex < items.Count ? items[DefaultIndex] : empty; } }
        public void Add(T item, params string[] itemLabels) { items.Add(item); labels.Add(itemLabels); }
        public void Clear() { items.Clear(); labels.Clear(); DefaultIndex = 0; }
        public IEnumerable<string> GetLabelsAt(int index) { return labels[index]; }
    }

    public class Name
    {
        public Name(string givenName, string middleName, string familyName, NameCatenationOrder order)
        {
            GivenName = givenName;
            FamilyName = familyName;
            FormattedName = order == NameCatenationOrder.GivenNameFirst
                ? ((givenName ?? "") + " " + (familyName ?? "")).Trim()
                : ((familyName ?? "") + " " + (givenName ?? "")).Trim();
        }
        public string GivenName { get; private set; }
        public string FamilyName { get; private set; }
        public string FormattedName { get; private set; }
    }

    public class Position
    {
        public Position(string role, string title, string company, string department, string office, string profession, string jobTitle)
        {
            Company = company;
        }
        public string Company { get; private set; }
    }

    public class PhoneNumber
    {
        internal PhoneNumber(string number) { Number = number; }
        public string Number { get; private set; }
    }

    public class PhoneNumberBuilder
    {
        readonly string number;
        public PhoneNumberBuilder(string _number) { number = _number; }
        public PhoneNumber ToPhoneNumber() { return new PhoneNumber(number); }
    }
}
