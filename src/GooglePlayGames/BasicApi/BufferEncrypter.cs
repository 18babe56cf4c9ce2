namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// This delegate is used to specify the algorithm used to encrypt the byte array
    /// that will be written into the buffer, and to decrypt the array of data that is
    /// read from the buffer.
    /// </summary>
    /// <parameter>
    /// encrypt A flag that specifies if the encrypter should encrypt the data or decrypt the data
    ///  when this function is called back.  True indicates the encrypter should encrypt the data
    ///  while False indicates the encrypter should decrypt the data
    /// </parameter>
    /// <parameter>
    /// data The data as it exists in the current buffer.  This may or may not be
    /// encrypted from this functions perspective
    /// </parameter> 
    /// <returns>
    /// The encrypted or decrypted data, depending upon value of encrypt
    /// </returns>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
