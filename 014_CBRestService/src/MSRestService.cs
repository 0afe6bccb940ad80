namespace CB_RestService {

    namespace MSRestService {
    }
}
